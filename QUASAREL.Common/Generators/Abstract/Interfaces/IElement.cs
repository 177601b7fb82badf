using System;

using QUASAREL.Common.Generators.Abstract.Interfaces.Characters;

namespace QUASAREL.Common.Generators.Abstract.Interfaces
{
  /// <summary>
  /// The interface for the IElement classes
  /// </summary>
  public interface IElement
  {
    /// <summary>
    /// Produces a string sequence of composed by the elements of the collection
    /// </summary>
    /// <param name="length">
    /// The number of characters of the string
    /// </param>
    /// <returns>
    /// A string composed by length characters from the collection
    /// </returns>
    String New(int length);
    /// <summary>
    /// Gets the pool of characters of the generator
    /// </summary>
    IPool Pool { get; }
  } // interface IElement
} // QUASAREL.Common.Generators.Abstract.Interfaces
