// Stands in for the RE7 session context: the logged-in user and the database every object of the session reads.
namespace BBREAPI7
{
    internal sealed class SessionContext : IBBSessionContext
    {
        public SessionContext(Store store, int user_id)
        {
            Store = store;
            CurrentUserID = user_id;
        }

        public Store Store { get; }
        public int CurrentUserID { get; }
    }
}
