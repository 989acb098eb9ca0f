/*
 * Static factory that gives callers the SQLite data-access objects for parameters, users and
 * videos through their interfaces. This keeps the concrete DataSQLiteBase subclasses behind a
 * single entry point.
 */
using BeldeLio.Data.SQLite.Parametres;
using BeldeLio.Data.SQLite.Utilisateurs;
using BeldeLio.Data.SQLite.Videos;

namespace BeldeLio.Data.SQLite
{
    /// <summary>
    /// Each call returns a new instance with its own connection.
    /// </summary>
    public class FactoryDataSQLite
    {
        public static IParametreDataSQLite CreateParametreDataSQLite()
        {
            return new ParametreDataSQLite();
        }

        public static IUtilisateurDataSQLite CreateUtilisateurDataSQLite()
        {
            return new UtilisateurDataSQLite();
        }

        public static IVideoDataSQLite CreateVideoDataSQLite()
        {
            return new VideoDataSQLite();
        }
    }
}
