/*
 * A stored link to a sharing account: TypePartage gives the EnumPartage channel, next to a name,
 * icon bytes and state flags. CompteUtilisateurId is separate from the inherited ID.
 */
namespace BeldeLio.Core.Utilisateur
{
    using BeldeLio.Core.SQLite;
    using BeldeLio.Core.Parametres;


    public class CompteUtilisateurMobile : EntityBase
    {
        public int CompteUtilisateurId { get; set; }

        public string Nom { get; set; }

        public byte[] Icone { get; set; }

        public bool Valide { get; set; }

        public bool Supprime { get; set; }

        public bool Associe { get; set; }

        public bool FlagAEnvoyer { get; set; }

        public EnumPartage TypePartage { get; set; }

    }
}
