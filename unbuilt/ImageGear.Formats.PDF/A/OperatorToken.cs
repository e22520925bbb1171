/*
 * Holds a single string in _myType, given to the constructor.
 */
namespace A
{
    class OperatorToken
    {
        internal string _myType;

        internal OperatorToken(string type)
        {
            this._myType = type;
        }
    }
}
