// Stands in for the enums of the Therefore.API COM interop (TheAPI.dll), with the members ThereforePlugin names.
namespace Therefore.API
{
    public enum TheClientType { CustomApplication }

    public enum ThePermissionType { CategoryArchivePermission }

    public enum TheAutoAppendMode { Disabled }

    public enum TheCategoryFieldType { StringField, IntField, DateField, LabelField, MoneyField, LogicalField, NumericCounter, TextCounter, TableField, CustomField }
}
