using System;

using BeldeLio.Core.Utilisateur;
using BeldeLio.Data.Parametres;


namespace BeldeLio.Metier.Parametres
{
    /// <summary>
    /// Loads the application settings at startup; the result arrives through
    /// OnGetParametresCompleted.
    /// </summary>
    public interface IParametreMetier
    {

        #region Methode récupération des informations d'un parametre au démarrage de l'application - avec classe asynchrone du Data.


        // Event publics
        event EventHandler OnGetParametresCompleted;

        /// <summary>
        /// Méthode récupération paramètres.
        /// </summary>
        void GetParametres();

        /// <summary>
        /// Méthode retournée par le SE Net.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void GetParametresCompleted(Object sender, EventArgs e);
        #endregion
    }
}
