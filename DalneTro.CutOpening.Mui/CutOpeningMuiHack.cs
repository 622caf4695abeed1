/*
 * Declares a public class whose only member is an empty parameterless constructor.
 */
namespace DalneTro.CutOpening.Mui
{

    public class CutOpeningMuiHack
    {
        
        /// <summary>
        /// Construction sets no state, since the class declares no fields.
        /// </summary>
        public CutOpeningMuiHack()
        {
        }
    }
}
