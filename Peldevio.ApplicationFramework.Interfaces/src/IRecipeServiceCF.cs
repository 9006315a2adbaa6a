/*
 * Shows a recipe selection dialog of the given kind over the supplied field names and returns a
 * string.
 */
using System.Collections.Generic;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IRecipeServiceCF
    {
        string ShowSelectRecipeDialog(DialogKind dialogKind, IEnumerable<string> recipeFieldNames);
    }
}
