/*
 * Fetches the list of parametres, asking the server when a 3G or WiFi connection is flagged and
 * reading SQLite otherwise. The online path is asynchronous: GetParametres returns null, and the
 * list arrives later through OnGetParametresCompleted. Before raising that event,
 * GetParametresCompleted converts each server Parametre and stores the batch in SQLite for later
 * offline reads. Errors come back through the same event with the Exception as sender.
 */
using System;
using System.Collections.Generic;
using BeldeLio.Core.Parametres;
using BeldeLio.Data.Classes;
using BeldeLio.Data.Service;
using BeldeLio.Data.Service.Parametres;
using BeldeLio.Data.SQLite;
using BeldeLio.Data.SQLite.Parametres;
using BeldeLio.iOS.Data.Parametres;
using BeldeLio.SrvMetier.Core.Parametres;

namespace BeldeLio.Data.Parametres
{
    /// <summary>
    /// Classe de données de Parametre
    /// </summary>
    public class ParametreData : IParametreData
    {
        #region Declarations

        /// <summary>
        /// This is the backing delegate for the public event. It stays null until someone
        /// subscribes, which is why it is checked before each Invoke.
        /// </summary>
        event EventHandler OnGetParametresCompletedInternal;

        #endregion

        #region Events

        public event EventHandler OnGetParametresCompleted
        {
            add
            {
                OnGetParametresCompletedInternal += value;
            }
            remove
            {
                OnGetParametresCompletedInternal -= value;
            }
        }

        #endregion

        /// <summary>
        /// Return une liste d'objet Parametre
        /// </summary>
        /// <returns>Liste des paramètres</returns>
        public List<ParametreMobile> GetParametres()
        {
            List<ParametreMobile> __listeParametres = null;

            if (Connectivite.ConnexionInternetEtablie())
            {
                IParametreDataWCF __ParametreDataWCF = FactoryDataWCF.CreateParametreDataWCF();
                // A new WCF client is created and subscribed on each call, so every request raises
                // its own completion callback into this instance.
                __ParametreDataWCF.OnGetParametresCompleted += new EventHandler(GetParametresCompleted);
                __ParametreDataWCF.GetParametresAsync();
            }
            else
            {
                __listeParametres = GetParametresDeconnectes();
            }
            return __listeParametres;
        }

        /// <summary>
        /// Listing des paramètres terminé
        /// </summary>
        /// <param name="sender">Objet à ramener</param>
        /// <param name="e">Parametre d'events</param>
        public void GetParametresCompleted(object sender, EventArgs e)
        {
            // The service reports failures by passing the Exception itself as sender. It is
            // forwarded unchanged, so subscribers must test the sender's type.
            if (sender is Exception)
            {
                if (OnGetParametresCompletedInternal != null)
                    OnGetParametresCompletedInternal.Invoke(sender, e);
            }
            else
            {
                List<ParametreMobile> __listeParametres = new List<ParametreMobile>();
                // If sender is not a List<Parametre>, the cast gives null: nothing is saved, and
                // subscribers receive an empty list rather than null.
                List<Parametre> __parametres = sender as List<Parametre>;
                if (__parametres != null)
                {
                    foreach (Parametre __parametre in __parametres)
                    {
                        __listeParametres.Add(ConvertisseursParametreMobile.ConvertionParametreEnParametreMobile(__parametre));
                    }
                    // Storing the converted list here is what feeds GetParametresDeconnectes when
                    // the device is offline.
                    SaveParametres(__listeParametres);
                }
                if (OnGetParametresCompletedInternal != null)
                    OnGetParametresCompletedInternal.Invoke(__listeParametres, e);
            }
        }
        /// <summary>
        /// Récupère la liste des paramètres depuis SQLite
        /// </summary>
        /// <returns>Liste des paramètres</returns>
        public List<ParametreMobile> GetParametresDeconnectes()
        {
            // A new SQLite accessor is created per call, and this class holds no connection
            // between calls.
            IParametreDataSQLite __iParametreDataSQLite = FactoryDataSQLite.CreateParametreDataSQLite();
            return __iParametreDataSQLite.GetItems();
        }

        /// <summary>
        /// Sauvegarde les paramètres dans SQLite
        /// </summary>
        /// <param name="__listeParametresMobile">Parametres à sauvegarder</param>
        private void SaveParametres(List<ParametreMobile> __listeParametresMobile)
        {
            IParametreDataSQLite __iParametreDataSQLite = FactoryDataSQLite.CreateParametreDataSQLite();
            __iParametreDataSQLite.SaveItems(__listeParametresMobile);
        }
    }
}
