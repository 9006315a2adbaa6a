/*
 * Recipe tied to a named table. LoadRecipe and SaveRecipe take a recipe field name, and
 * LoadedRecipeField gives the current one. Field and column names are read as lists, and events
 * report changes of the table name and of the loaded recipe. A column's data type can be changed
 * to a BEDATATYPE.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Peldevio.ApplicationFramework.Interfaces.Events;
using Peldevio.ApplicationFramework.Interop.DataSource;

namespace Peldevio.ApplicationFramework.Interfaces
{
    public interface IRecipe
    {
        void LoadRecipe(string recipeFieldName);
        string LoadedRecipeField { get; }
        string Name { get; set; }
        bool Online { get; set; }
        IBindingList RecipeFieldList { get; }
        void SaveRecipe(string recipeFieldName);
        string TableName { get; set; }
        event EventHandler TableNameChanged;
        event EventHandler<LoadedRecipeChangedEventArgs> LoadedRecipeChanged;
        List<string> ColumnNames { get; }
        List<string> FieldNames { get; }
        void ChangeColumnDataType(string columnName, BEDATATYPE dataType);
    }
}
