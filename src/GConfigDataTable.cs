using System;
using System.Collections.Generic;
using System.Reflection;
using FileHelpers;
using UnityEngine;

/// <summary>
/// A config table read from Resources/{configName} by FileHelpers, with indexes by field value.
/// </summary>
public class GConfigDataTable<T> where T : class
{
    protected readonly List<T> records;

    private readonly Dictionary<string, Dictionary<object, T>> indexes = new Dictionary<string, Dictionary<object, T>>();

    public GConfigDataTable(string configName)
    {
        TextAsset asset = (TextAsset)Resources.Load(configName);
        records = new List<T>(new FileHelperEngine<T>().ReadString(asset.text));
        OnDataLoaded();
    }

    protected virtual void OnDataLoaded()
    {
        indexes.Clear();
    }

    /// <summary>
    /// Indexes the records by the field's value; a later record with the same value wins.
    /// </summary>
    protected void RebuildIndexField<TKey>(string fieldName)
    {
        FieldInfo field = typeof(T).GetField(fieldName);
        var index = new Dictionary<object, T>();
        foreach (T record in records)
            index[(TKey)field.GetValue(record)] = record;
        indexes[fieldName] = index;
    }

    /// <summary>
    /// Throws KeyNotFoundException when no record has the value.
    /// </summary>
    protected T FindRecordByIndex<TKey>(string fieldName, TKey key)
    {
        return indexes[fieldName][key];
    }
}
