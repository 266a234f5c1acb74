/// <summary>
/// Describes a handler that takes a string array and returns nothing.
/// </summary>
public delegate void AddDictionary(string[] str);
