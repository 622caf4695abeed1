/*
 * Pairs a Revit family symbol with power and length values, and prints all three as one
 * semicolon-separated line.
 */
using Autodesk.Revit.DB;

namespace DalneTro.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        public override string ToString()
        {
            // A null symbol throws here, and the doubles format with the current culture.
            return "symbolId=" + symbol.Id.ToString()+";Power="+Power +";Length="+Length;
        }
    }
   
}
