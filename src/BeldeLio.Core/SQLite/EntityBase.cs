/*
 * Base for stored entities: an ID flagged as auto-increment primary key, plus a save date and a
 * modification date that may be null.
 */
namespace BeldeLio.Core.SQLite
{
    using System;


    public abstract class EntityBase : IEntityBase
    {
        // entry properties

        [AutoIncrement]
        [PrimaryKey]
        public int ID { get; set; }


        // audit properties

        public DateTime DateEnregistrement { get; set; }

        
        public DateTime? DateModification { get; set; }

    }
}
