/*
 * Wraps another MEF part catalog and exposes only the part definitions that match a predicate,
 * while forwarding change-event subscriptions to the wrapped catalog when it supports them. The
 * filter is a deferred LINQ query built once in the constructor, so the predicate runs each time
 * Parts is enumerated.
 */
namespace BraveTra.Engine
{
using System;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Linq;
using System.Linq.Expressions;

/// <summary>
/// 方便 MEF 过滤内置插件的类型
/// </summary>
public class FilteredCatalog : ComposablePartCatalog, INotifyComposablePartCatalogChanged
{
    private readonly ComposablePartCatalog _inner;
    private readonly INotifyComposablePartCatalogChanged _innerNotifyChange;
    private readonly IQueryable<ComposablePartDefinition> _partsQuery;

    public FilteredCatalog(ComposablePartCatalog inner, Expression<Func<ComposablePartDefinition, bool>> expression)
    {
      _inner = inner;
      // This is null when the inner catalog raises no change events; the event accessors below
      // then ignore subscriptions without error.
      _innerNotifyChange = inner as INotifyComposablePartCatalogChanged;
      _partsQuery = inner.Parts.Where(expression);
    }

    /// <summary>
    /// Handlers are attached to the inner catalog itself, so the sender they receive is that
    /// catalog, and the change arguments describe its unfiltered parts.
    /// </summary>
    public event EventHandler<ComposablePartCatalogChangeEventArgs> Changed
    {
      add
      {
        if (_innerNotifyChange != null)
          _innerNotifyChange.Changed += value;
      }
      remove
      {
        if (_innerNotifyChange != null)
          _innerNotifyChange.Changed -= value;
      }
    }

    public event EventHandler<ComposablePartCatalogChangeEventArgs> Changing
    {
      add
      {
        if (_innerNotifyChange != null)
          _innerNotifyChange.Changing += value;
      }
      remove
      {
        if (_innerNotifyChange != null)
          _innerNotifyChange.Changing -= value;
      }
    }

    public override IQueryable<ComposablePartDefinition> Parts
    {
      get { return _partsQuery; }
    }
  }
}
