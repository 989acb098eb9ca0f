namespace BeldeLio.SrvMetier.Core {
    using System.Runtime.Serialization;
    using System;


    [System.Runtime.Serialization.DataContractAttribute(Name="ObjetDates", Namespace="http://schemas.datacontract.org/2004/07/BeldeLio.SrvMetier.Core", IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BeldeLio.SrvMetier.Core.Parametres.Parametre))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BeldeLio.SrvMetier.Core.Utilisateurs.CompteUtilisateur))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BeldeLio.SrvMetier.Core.Videos.Video))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BeldeLio.SrvMetier.Core.Utilisateurs.ParametreUtilisateur))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BeldeLio.SrvMetier.Core.Utilisateurs.TypeParametreUtilisateur))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ObjetDates {
        
        private System.DateTime DateEnregistrementField;
        
        private System.Nullable<System.DateTime> DateModificationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateEnregistrement {
            get {
                return this.DateEnregistrementField;
            }
            set {
                this.DateEnregistrementField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateModification {
            get {
                return this.DateModificationField;
            }
            set {
                this.DateModificationField = value;
            }
        }
    }
}


namespace BeldeLio.SrvMetier.Core.Utilisateurs {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CompteUtilisateur", Namespace="http://schemas.datacontract.org/2004/07/BeldeLio.SrvMetier.Core.Utilisateurs", IsReference=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class CompteUtilisateur : BeldeLio.SrvMetier.Core.ObjetDates {
        
        private bool AssocieField;
        
        private int CompteUtilisateurIdField;
        
        private byte[] IconeField;
        
        private string NomField;
        
        private bool SupprimeField;
        
        private bool ValideField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Associe {
            get {
                return this.AssocieField;
            }
            set {
                this.AssocieField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CompteUtilisateurId {
            get {
                return this.CompteUtilisateurIdField;
            }
            set {
                this.CompteUtilisateurIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Icone {
            get {
                return this.IconeField;
            }
            set {
                this.IconeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nom {
            get {
                return this.NomField;
            }
            set {
                this.NomField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Supprime {
            get {
                return this.SupprimeField;
            }
            set {
                this.SupprimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Valide {
            get {
                return this.ValideField;
            }
            set {
                this.ValideField = value;
            }
        }
    }
    


    [System.Runtime.Serialization.DataContractAttribute(Name="Utilisateur", Namespace="http://schemas.datacontract.org/2004/07/BeldeLio.SrvMetier.Core.Utilisateurs", IsReference=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Utilisateur : BeldeLio.SrvMetier.Core.ObjetDates {
        
        private string EmailField;
        
        private string FacebookIdentifiantField;
        
        private string MotDePasseField;
        
        private string NomField;
        
        private string NomSocieteField;
        
        private BeldeLio.SrvMetier.Core.Utilisateurs.ParametreUtilisateur[] ParametresUtilisateurField;
        
        private string PrenomField;
        
        private bool SupprimeField;
        
        private string TelMobileField;
        
        private int UtilisateurIdField;
        
        private bool ValideField;
        
        private BeldeLio.SrvMetier.Core.Videos.Video[] VideosUtilisateurField;
        
        private string VilleField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacebookIdentifiant {
            get {
                return this.FacebookIdentifiantField;
            }
            set {
                this.FacebookIdentifiantField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MotDePasse {
            get {
                return this.MotDePasseField;
            }
            set {
                this.MotDePasseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nom {
            get {
                return this.NomField;
            }
            set {
                this.NomField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NomSociete {
            get {
                return this.NomSocieteField;
            }
            set {
                this.NomSocieteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BeldeLio.SrvMetier.Core.Utilisateurs.ParametreUtilisateur[] ParametresUtilisateur {
            get {
                return this.ParametresUtilisateurField;
            }
            set {
                this.ParametresUtilisateurField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Prenom {
            get {
                return this.PrenomField;
            }
            set {
                this.PrenomField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Supprime {
            get {
                return this.SupprimeField;
            }
            set {
                this.SupprimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelMobile {
            get {
                return this.TelMobileField;
            }
            set {
                this.TelMobileField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UtilisateurId {
            get {
                return this.UtilisateurIdField;
            }
            set {
                this.UtilisateurIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Valide {
            get {
                return this.ValideField;
            }
            set {
                this.ValideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BeldeLio.SrvMetier.Core.Videos.Video[] VideosUtilisateur {
            get {
                return this.VideosUtilisateurField;
            }
            set {
                this.VideosUtilisateurField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ville {
            get {
                return this.VilleField;
            }
            set {
                this.VilleField = value;
            }
        }
    }
    


    [System.Runtime.Serialization.DataContractAttribute(Name="ParametreUtilisateur", Namespace="http://schemas.datacontract.org/2004/07/BeldeLio.SrvMetier.Core.Utilisateurs", IsReference=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ParametreUtilisateur : BeldeLio.SrvMetier.Core.ObjetDates {
        
        private int ParametreUtilisateurIdField;
        
        private BeldeLio.SrvMetier.Core.Utilisateurs.TypeParametreUtilisateur TypeParametreUtilisateurField;
        
        private BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur UtilisateurField;
        
        private string ValeurField;
        
        private bool ValideField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParametreUtilisateurId {
            get {
                return this.ParametreUtilisateurIdField;
            }
            set {
                this.ParametreUtilisateurIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BeldeLio.SrvMetier.Core.Utilisateurs.TypeParametreUtilisateur TypeParametreUtilisateur {
            get {
                return this.TypeParametreUtilisateurField;
            }
            set {
                this.TypeParametreUtilisateurField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur Utilisateur {
            get {
                return this.UtilisateurField;
            }
            set {
                this.UtilisateurField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Valeur {
            get {
                return this.ValeurField;
            }
            set {
                this.ValeurField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Valide {
            get {
                return this.ValideField;
            }
            set {
                this.ValideField = value;
            }
        }
    }
    


    [System.Runtime.Serialization.DataContractAttribute(Name="TypeParametreUtilisateur", Namespace="http://schemas.datacontract.org/2004/07/BeldeLio.SrvMetier.Core.Utilisateurs", IsReference=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class TypeParametreUtilisateur : BeldeLio.SrvMetier.Core.ObjetDates {
        
        private string NomField;
        
        private BeldeLio.SrvMetier.Core.Utilisateurs.ParametreUtilisateur[] ParametresUtilisateurField;
        
        private int TypeParametreUtilisateurIdField;
        
        private bool ValideField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nom {
            get {
                return this.NomField;
            }
            set {
                this.NomField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BeldeLio.SrvMetier.Core.Utilisateurs.ParametreUtilisateur[] ParametresUtilisateur {
            get {
                return this.ParametresUtilisateurField;
            }
            set {
                this.ParametresUtilisateurField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TypeParametreUtilisateurId {
            get {
                return this.TypeParametreUtilisateurIdField;
            }
            set {
                this.TypeParametreUtilisateurIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Valide {
            get {
                return this.ValideField;
            }
            set {
                this.ValideField = value;
            }
        }
    }
}


namespace BeldeLio.SrvMetier.Core.Parametres {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Parametre", Namespace="http://schemas.datacontract.org/2004/07/BeldeLio.SrvMetier.Core.Parametres", IsReference=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Parametre : BeldeLio.SrvMetier.Core.ObjetDates {
        
        private string NomField;
        
        private int ParametreIdField;
        
        private string ValeurField;
        
        private bool ValideField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nom {
            get {
                return this.NomField;
            }
            set {
                this.NomField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParametreId {
            get {
                return this.ParametreIdField;
            }
            set {
                this.ParametreIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Valeur {
            get {
                return this.ValeurField;
            }
            set {
                this.ValeurField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Valide {
            get {
                return this.ValideField;
            }
            set {
                this.ValideField = value;
            }
        }
    }
}


namespace BeldeLio.SrvMetier.Core.Videos {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Video", Namespace="http://schemas.datacontract.org/2004/07/BeldeLio.SrvMetier.Core.Videos", IsReference=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Video : BeldeLio.SrvMetier.Core.ObjetDates {
        
        private string CommentairesField;
        
        private int HeightField;
        
        private string ImagePathField;
        
        private byte[] ImagePreviewField;
        
        private string NomField;
        
        private string TitreField;
        
        private string UrlVimeoField;
        
        private BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur UtilisateurField;
        
        private bool ValideField;
        
        private int VideoIdField;
        
        private int WidthField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Commentaires {
            get {
                return this.CommentairesField;
            }
            set {
                this.CommentairesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Height {
            get {
                return this.HeightField;
            }
            set {
                this.HeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImagePath {
            get {
                return this.ImagePathField;
            }
            set {
                this.ImagePathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ImagePreview {
            get {
                return this.ImagePreviewField;
            }
            set {
                this.ImagePreviewField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nom {
            get {
                return this.NomField;
            }
            set {
                this.NomField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Titre {
            get {
                return this.TitreField;
            }
            set {
                this.TitreField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UrlVimeo {
            get {
                return this.UrlVimeoField;
            }
            set {
                this.UrlVimeoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BeldeLio.SrvMetier.Core.Utilisateurs.Utilisateur Utilisateur {
            get {
                return this.UtilisateurField;
            }
            set {
                this.UtilisateurField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Valide {
            get {
                return this.ValideField;
            }
            set {
                this.ValideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VideoId {
            get {
                return this.VideoIdField;
            }
            set {
                this.VideoIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Width {
            get {
                return this.WidthField;
            }
            set {
                this.WidthField = value;
            }
        }
    }
}
