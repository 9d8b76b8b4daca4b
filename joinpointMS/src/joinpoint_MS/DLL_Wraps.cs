/*
 * Exposes the session's role columns, by-variables, numeric settings, temporary file name and
 * input checksum, and the name and index of a variable. Each call passes its arguments straight
 * through and returns the result unchanged. No state is kept and no call order is required. Every
 * pointer is dereferenced or handed on without a null check, so each must point at a live object.
 */
using System.Runtime.InteropServices;

namespace joinpoint_MS
{
    /// <summary>
    /// The entry points the session form calls on the session and its variables. Each forwards
    /// to the one place that holds the logic: a Module1 function or a member of the engine type.
    /// </summary>
    internal static unsafe class DLL_Wraps
    {
        public static int jpSession_GetNumByVars(jpSession* pSession)
        {
            return pSession->GetNumByVars();
        }

        /// <summary>
        /// The by-variable index is a short; GetNumByVars gives how many there are.
        /// </summary>
        public static jpVariable* jpSession_GetByVar(jpSession* pSession, short iByVar)
        {
            return Module1.SessionGetByVar(pSession, iByVar);
        }

        /// <summary>The 1-based column of a variable role, 0 when none is chosen.</summary>
        public static int jpSession_GetNumericVar(jpSession* pSession, jpSession.jpVars eVar)
        {
            // Reads the column from the session itself rather than through Module1.
            return pSession->GetVarIndex(eVar);
        }

        public static void jpSession_SetNumericVar(jpSession* pSession, jpSession.jpVars eVar, int iColumn)
        {
            pSession->SetVarIndex(eVar, iColumn);
        }

        /// <summary>
        /// Returns the variable that fills the role rather than its column number.
        /// </summary>
        public static jpVariable* jpSession_GetNumericVar_P(jpSession* pSession, jpSession.jpVars eVar)
        {
            return Module1.SessionGetVarOfRole(pSession, eVar);
        }

        /// <summary>
        /// Column numbers are shorts here, unlike the int taken by SetNumericVar.
        /// </summary>
        public static jpVariable* jpSession_GetVariable_P(jpSession* pSession, short iColumn)
        {
            return Module1.SessionGetVariable(pSession, iColumn);
        }

        /// <summary>
        /// The bool crosses the boundary as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool jpSession_GetBoolSetting(jpSession* pSession, jpSession.NumericVar eVar)
        {
            return Module1.SessionGetNumVarFlag(pSession, eVar);
        }

        public static void jpSession_SetBoolSetting(jpSession* pSession, jpSession.NumericVar eVar, [MarshalAs(UnmanagedType.U1)] bool bValue)
        {
            // Booleans are stored as the numbers 1.0 and 0.0, in the same numeric settings that
            // SetIntSetting writes.
            pSession->SetNumVar(eVar, bValue ? 1.0 : 0.0);
        }

        public static int jpSession_GetIntSetting(jpSession* pSession, jpSession.NumericVar eVar)
        {
            return Module1.SessionGetNumVar(pSession, eVar);
        }

        public static void jpSession_SetIntSetting(jpSession* pSession, jpSession.NumericVar eVar, int iValue)
        {
            pSession->SetNumVar(eVar, iValue);
        }

        /// <summary>The session's temporary data file.</summary>
        public static sbyte* jpSession_GetData(jpSession* pSession)
        {
            return Module1.SessionGetTempFileName(pSession);
        }

        public static void jpSession_SetChecksumOfInputFile(jpSession* pSession, sbyte* sChecksum)
        {
            pSession->SetChecksumOfInputFile(sChecksum);
        }

        public static sbyte* JpString_GetChars(JpString* pString)
        {
            return Module1.JpStringGetChars(pString);
        }

        public static int jpVariable_GetIndex(jpVariable* pVariable)
        {
            return Module1.GetVariableIndex(pVariable);
        }

        public static sbyte* jpVariable_GetvByVarname(jpVariable* pVariable)
        {
            return Module1.GetVariableName(pVariable);
        }

        public static void jpVariable_SetvByVarname(jpVariable* pVariable, sbyte* sName)
        {
            Module1.SetVariableName(pVariable, sName);
        }
    }
}
