/*
 * Implements IParametreDataLocal with no fields and an empty constructor.
 */
namespace BeldeLio.Data.LocalStorage.Parametres
{
    public class ParametreDataLocal : IParametreDataLocal
    {
        public ParametreDataLocal()
        {

        }
    }
}
