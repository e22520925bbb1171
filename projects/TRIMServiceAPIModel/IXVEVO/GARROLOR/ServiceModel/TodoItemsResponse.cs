namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a TodoItem search or update; Results holds the TodoItem objects.</summary>
    public class TodoItemsResponse : TrimMainObjectSearchResponse<TodoItem>
    {
        public TodoItemsResponse()
        {
            this.TrimType = BaseObjectTypes.TodoItem;
        }
    }
}
