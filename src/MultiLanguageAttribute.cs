using System;

/// <summary>
/// Marks a string field that holds a per-language resource: a prefab path or a prefab name.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class MultiLanguageAttribute : Attribute
{
    public enum TextType
    {
        PerfabPath,
        PerfabName
    }

    public TextType Type;

    public MultiLanguageAttribute(TextType type)
    {
        Type = type;
    }
}
