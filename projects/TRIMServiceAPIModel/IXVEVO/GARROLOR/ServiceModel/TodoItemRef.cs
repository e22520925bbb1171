namespace IXVEVO.GARROLOR.ServiceModel
{
    public class TodoItemRef : TrimMainObjectRef
    {
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.TodoItem;
        }
    }
}
