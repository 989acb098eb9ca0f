/*
 * Marker attributes, allowed only on properties, that EntityBase puts on ID to make it an
 * auto-increment primary key.
 */
namespace BeldeLio.Core.SQLite
{
    using System;


    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute { }
}
