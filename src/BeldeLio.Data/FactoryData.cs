/*
 * Hands out new instances of the concrete data classes behind their interfaces, one fresh object
 * per call with no caching, so callers never name the implementations.
 */
using BeldeLio.Data.Parametres;
using BeldeLio.Data.Utilisateurs;
using BeldeLio.Data.Videos;

namespace BeldeLio.Data
{
	public class FactoryData
	{
		public static IVideoData CreateVideoData()
		{
			return new VideoData();
		}
		
		public static IUtilisateurData CreateUtilisateurData()
		{
			return new UtilisateurData();
		}
		
		public static ICompteUtilisateurData CreateCompteUtilisateurData()
		{
			return new CompteUtilisateurData();
		}
		
		public static IParametreData CreateParametreData()
		{
			return new ParametreData();
		}
	}
}
