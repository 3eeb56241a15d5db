/*
 * Evaluates a filter string against DataRow objects by reaching, through reflection, a non-public
 * type in the assembly that defines DataTable. The static fields look up that type, its
 * (DataTable, string) constructor and a method taking (DataRow, DataRowVersion) once per process.
 * Each instance builds one expression object from the filter and table, then calls that method for
 * every row it evaluates and casts the result to bool.
 */
using System;
using System.Data;
using System.Reflection;

internal class DataRowFilter
{
    static Type ExpressionType = typeof(DataTable).Assembly.GetType(Localization.StringTable.CachedString154());

    static ConstructorInfo ExpressionConstructor = ExpressionType.GetConstructor(
        BindingFlags.NonPublic | BindingFlags.Instance, null,
        CallingConventions.Any, new Type[] { typeof(DataTable), 
            typeof(string) }, null);

    static MethodInfo EvaluateMethod = ExpressionType.GetMethod(Localization.StringTable.CachedString155(), BindingFlags.Public |
        BindingFlags.Instance, null,
        new Type[] { typeof(DataRow), typeof(DataRowVersion) }, null);

    object expression;

    public DataRowFilter(string filter, DataTable table)
    {
        try
        {
            expression = ExpressionConstructor.Invoke(new object[] { table, filter });
        }
        catch (TargetInvocationException ex)
        {
            // Rethrows the constructor's own exception instead of the reflection wrapper, so
            // callers never see TargetInvocationException here.
            throw ex.InnerException;
        }
    }

    public bool Evaluate(DataRow row)
    {
        // Uses DataRowVersion.Default when the caller names no version.
        return Evaluate(row, DataRowVersion.Default);
    }

    public bool Evaluate(DataRow row, DataRowVersion version)
    {
        return (bool)EvaluateMethod.Invoke(expression, new object[] { row, version });
    }
}
