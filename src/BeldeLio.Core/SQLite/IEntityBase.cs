/*
 * Contract for the integer ID that EntityBase implements as its primary key.
 */
namespace BeldeLio.Core.SQLite
{
    public interface IEntityBase
    {
        int ID { get; set; }
    }
}
