using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace SolroTo.Tests;

/// <summary>
/// Calls MainWindow's private methods. A MainWindow cannot be constructed off Windows, so instance
/// methods that use no instance field run on an uninitialised object.
/// </summary>
internal static class Reflect
{
    public static object? Call(string name, params object?[] args)
    {
        var method = typeof(MainWindow).GetMethod(name,
            BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance)
            ?? throw new MissingMethodException(nameof(MainWindow), name);
        object? target = method.IsStatic ? null : RuntimeHelpers.GetUninitializedObject(typeof(MainWindow));
        try
        {
            return method.Invoke(target, args);
        }
        catch (TargetInvocationException e) when (e.InnerException != null)
        {
            throw e.InnerException;
        }
    }

    public static T Call<T>(string name, params object?[] args) => (T)Call(name, args)!;
}
