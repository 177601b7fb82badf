using System;

namespace QUASAREL.Common.Generators.Abstract.Interfaces.Characters
{
  /// <summary>
  /// The general interface for a collection of characters to generate unique codes
  /// </summary>
  public interface IPool
  {
    /// <summary>
    /// Gets the characters count of the collection
    /// </summary>
    int Count { get; }
    /// <summary>
    /// Gets all the characters of the collection sorted in ascending order
    /// </summary>
    String All { get; }
    /// <summary>
    /// Selects a character from the collection using the position to search for it
    /// </summary>
    /// <param name="index">The position of the character to search for</param>
    /// <returns>The character at the index position of the collection</returns>
    char At(int index);
    /// <summary>
    /// Selects a random character from the collection
    /// </summary>
    /// <returns>The character o randomly selected</returns>
    char Rand();
  } // interface IPool
} // QUASAREL.Common.Generators.Abstract.Interfaces.Characters
