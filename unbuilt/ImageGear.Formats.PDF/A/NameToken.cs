/*
 * Wraps one string, kept in _myType and set at construction.
 */
namespace A
{
    class NameToken
    {
        internal string _myType;

        internal NameToken(string type)
        {
            this._myType = type;
        }
    }
}
