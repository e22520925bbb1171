/*
 * Wraps lists of property or field definitions, user option property definitions and enum items in
 * named collection types, so data contract serialization uses the names given. Each type offers an
 * empty constructor and one that fills the list from any enumerable.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [CollectionDataContract(Name = "PropertyOrFieldDefList")]
    [SDKObject()]
    public class PropertyOrFieldDefList : List<PropertyOrFieldDef> 
    {
        public PropertyOrFieldDefList() : base() { }

        /// <summary>
        /// base(collection) copies the items, so later changes to the source sequence do not reach
        /// this list.
        /// </summary>
        public PropertyOrFieldDefList(IEnumerable<PropertyOrFieldDef> collection)
            : base(collection) { }
    }
  
    [CollectionDataContract(Name = "UserOptionPropertyDefList")]
    [SDKObject()]
    public class UserOptionPropertyDefList : List<UserOptionPropertyDef> 
    {
        public UserOptionPropertyDefList() : base() { }

        public UserOptionPropertyDefList(IEnumerable<UserOptionPropertyDef> collection)
            : base(collection) { }
    }
    
    [CollectionDataContract(Name = "EnumItemList")]
    [SDKObject()]
    public class EnumItemList : List<EnumItem> 
    {
        public EnumItemList() : base() { }

        public EnumItemList(IEnumerable<EnumItem> collection)
            : base(collection) { }
    }
  
}
