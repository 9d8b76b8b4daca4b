using System.Windows.Forms;

namespace joinpoint_MS
{
    /// <summary>
    /// Static entry points that the output forms use to read engine settings. Each one forwards to
    /// the engine type that holds the value, so there is one place that holds the logic.
    /// </summary>
    internal static unsafe class jpInterface
    {
        /// <summary>
        /// A numeric session setting, as the session itself reads it.
        /// </summary>
        public static int GetNumericVar(jpSession* pSession, jpSession.NumericVar eVar)
        {
            return pSession->getNumVar(eVar);
        }

        /// <summary>
        /// An output display option, as the option set itself reads it.
        /// </summary>
        public static int GetOutputOption(OutputDisplayOptions* pOptions, OutputDisplayOptions.OutputOption eOption)
        {
            return pOptions->getOutputOption(eOption);
        }

        /// <summary>
        /// A dialog's saved default (its "Set As Default" button), by dialog section and name;
        /// sDefault when none was saved. Kept in the program's settings (jpRegistry) as
        /// "Defaults.section.name".
        /// </summary>
        public static string GetDefault(string sSection, string sName, string sDefault)
        {
            return jpRegistry.ReadValue(DefaultsName(sSection) + sName, 0) ?? sDefault;
        }

        public static int GetDefault(string sSection, string sName, int iDefault)
        {
            int iValue;
            return int.TryParse(GetDefault(sSection, sName, iDefault.ToString()), out iValue) ? iValue : iDefault;
        }

        public static bool HasDefaults(string sSection)
        {
            return jpRegistry.HasValues(DefaultsName(sSection), 0);
        }

        public static void SetDefault(string sSection, string sName, object value)
        {
            jpRegistry.WriteValue(DefaultsName(sSection) + sName, 0, value.ToString());
        }

        /// <summary>
        /// The name the output gives the independent variable: its column's name.
        /// </summary>
        public static string GetIndependentName(jpSession* pSession)
        {
            jpVariable* pVar = pSession->GetVarOfRole(jpSession.jpVars.IndepIndex);
            return pVar == null ? "Year" : pVar->GetNameString();
        }

        /// <summary>
        /// The name the output gives the dependent variable, from its type: a rate, count,
        /// proportion or percent; a rate read from a column takes that column's name.
        /// </summary>
        public static string GetDependentName(jpSession* pSession)
        {
            jpVariable* pRate = pSession->GetVarOfRole(jpSession.jpVars.RateIndex);
            return GetDependentName((jpSession.DepVarType)pSession->getNumVar(jpSession.NumericVar.DependentVariableType), pRate == null ? "Rate" : pRate->GetNameString());
        }

        /// <summary>The name of a dependent variable type; sRate names the type Rate.</summary>
        public static string GetDependentName(jpSession.DepVarType eType, string sRate)
        {
            string sName;
            switch (eType)
            {
                case jpSession.DepVarType.AgeAdjusted:
                    sName = "Age-Adjusted Rate";
                    break;
                case jpSession.DepVarType.Count:
                    sName = "Count";
                    break;
                case jpSession.DepVarType.Crude:
                    sName = "Crude Rate";
                    break;
                case jpSession.DepVarType.Proportion:
                    sName = "Proportion";
                    break;
                case jpSession.DepVarType.Percentage:
                    sName = "Percent";
                    break;
                default:
                    sName = sRate;
                    break;
            }
            return sName;
        }

        private static string DefaultsName(string sSection)
        {
            return "Defaults." + sSection + ".";
        }
    }
}
