/*
 * A stored setting that holds a name, a string value and a validity flag, keyed by ParametreId
 * apart from the inherited ID.
 */
namespace BeldeLio.Core.Parametres
{
    using BeldeLio.Core.SQLite;


    public class ParametreMobile : EntityBase
    {
        public int ParametreId { get; set; }

        public string Nom { get; set; }

        public string Valeur { get; set; }

        public bool Valide { get; set; }

    }
}
