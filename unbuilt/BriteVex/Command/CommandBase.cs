/*
 * Stores the connection given at construction in a protected field for derived command classes.
 */
namespace BriteVex.Command
{
    public class CommandBase : BaseObject
    {
        protected Connection connection;
        
        public CommandBase(Connection connection)
        {
            this.connection = connection;
        }
    }
}
