// Stands in for the web host's plug-in API (NorreRo.Plugin.Abstractions): a plug-in's own data
// tables, kept in memory here. Queries filter, order and page for real.
using System.Collections;
using System.Globalization;
using System.Text.Json.Nodes;

namespace NorreRo.Plugin.Abstractions;

public interface IDataBuilder
{
    void Table(string name, Action<TableBuilder> define);
}

public interface IPluginData
{
    IDataTable Table(string name);
    /// <summary>Runs the work alone: no other transaction runs meanwhile.</summary>
    Task InTransactionAsync(Func<IPluginData, Task> work, CancellationToken ct = default);
}

public interface IDataTable
{
    Task<DataRow?> FindAsync(DataQuery query, CancellationToken ct = default);
    Task<IReadOnlyList<DataRow>> QueryAsync(DataQuery query, CancellationToken ct = default);
    /// <summary>Adds a row (declared defaults for missing columns) and returns its new id.</summary>
    Task<long> InsertAsync(IReadOnlyDictionary<string, object?> values, CancellationToken ct = default);
    Task IncrementAsync(long id, string column, long by, CancellationToken ct = default);
    Task<int> DeleteWhereAsync(DataQuery query, CancellationToken ct = default);
}

/// <summary>The columns of a table with their defaults, and its unique indexes.</summary>
public sealed class TableBuilder
{
    public Dictionary<string, object?> Defaults { get; } = [];
    public List<string[]> Unique { get; } = [];

    public TableBuilder Text(string name, bool required = false, bool unique = false, string? defaultValue = null)
    {
        Defaults[name] = defaultValue;
        if (unique) Unique.Add([name]);
        return this;
    }

    public TableBuilder Int(string name, bool required = false, string? defaultValue = null)
    {
        Defaults[name] = defaultValue is null ? null : long.Parse(defaultValue, CultureInfo.InvariantCulture);
        return this;
    }

    public TableBuilder Json(string name, string? defaultValue = null) => Text(name, defaultValue: defaultValue);

    public TableBuilder Timestamp(string name) => Text(name);

    public TableBuilder Index(params string[] columns) => this;

    public TableBuilder UniqueIndex(params string[] columns)
    {
        Unique.Add(columns);
        return this;
    }
}

public enum DataOp { Eq, NotEqual, LessThan, In }

/// <summary>An unchangeable query: each call returns a new one.</summary>
public sealed record DataQuery
{
    public static readonly DataQuery Everything = new();

    public (string Column, DataOp Op, object? Value)[] Filters { get; init; } = [];
    public string? Order { get; init; }
    public bool Descending { get; init; }
    public int Skip { get; init; }
    public int Take { get; init; } = int.MaxValue;

    public DataQuery Where(string column, DataOp op, object? value) => this with { Filters = [.. Filters, (column, op, value)] };
    public DataQuery Eq(string column, object? value) => Where(column, DataOp.Eq, value);
    public DataQuery OrderBy(string column, bool descending = false) => this with { Order = column, Descending = descending };
    public DataQuery Page(int index, int size) => this with { Skip = index * size, Take = size };

    public bool Matches(IReadOnlyDictionary<string, object?> row) => Filters.All(f =>
    {
        var v = row.GetValueOrDefault(f.Column);
        return f.Op switch
        {
            DataOp.Eq => Compare(v, f.Value) == 0,
            DataOp.NotEqual => Compare(v, f.Value) != 0,
            DataOp.LessThan => Compare(v, f.Value) < 0,
            _ => ((IEnumerable)f.Value!).Cast<object?>().Any(x => Compare(v, x) == 0),
        };
    });

    /// <summary>Numbers by value, times by time, the rest as text; null comes first.</summary>
    public static int Compare(object? a, object? b) => (a, b) switch
    {
        (null, null) => 0,
        (null, _) => -1,
        (_, null) => 1,
        (DateTime x, DateTime y) => x.CompareTo(y),
        (long or int or double or decimal, long or int or double or decimal) => Convert.ToDecimal(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(b, CultureInfo.InvariantCulture)),
        _ => string.CompareOrdinal(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture)),
    };
}

/// <summary>A copy of one stored row.</summary>
public sealed class DataRow(IReadOnlyDictionary<string, object?> values)
{
    public long Id => Int("id");
    public object? this[string column] => values.GetValueOrDefault(column);
    public long Int(string column) => this[column] is { } v ? Convert.ToInt64(v, CultureInfo.InvariantCulture) : 0;
    public string Text(string column) => Convert.ToString(this[column], CultureInfo.InvariantCulture) ?? "";
    public DateTime? Timestamp(string column) => this[column] as DateTime?;
    public JsonNode? Json(string column) => this[column] is string s && s.Length > 0 ? JsonNode.Parse(s) : null;
}

/// <summary>The plug-in's tables, kept in memory for as long as the host runs.</summary>
public sealed class MemoryData : IPluginData, IDataBuilder
{
    private readonly Dictionary<string, MemoryTable> tables = [];
    private readonly SemaphoreSlim transaction = new(1, 1);

    public void Table(string name, Action<TableBuilder> define)
    {
        var spec = new TableBuilder();
        define(spec);
        tables[name] = new MemoryTable(spec);
    }

    public IDataTable Table(string name) => tables[name];

    public async Task InTransactionAsync(Func<IPluginData, Task> work, CancellationToken ct = default)
    {
        await transaction.WaitAsync(ct);
        try { await work(this); }
        finally { transaction.Release(); }
    }

    private sealed class MemoryTable(TableBuilder spec) : IDataTable
    {
        private readonly List<Dictionary<string, object?>> rows = [];
        private long next = 1;

        public async Task<DataRow?> FindAsync(DataQuery query, CancellationToken ct = default)
            => (await QueryAsync(query with { Take = 1 }, ct)).FirstOrDefault();

        public Task<IReadOnlyList<DataRow>> QueryAsync(DataQuery query, CancellationToken ct = default)
        {
            lock (rows)
            {
                var found = rows.Where(query.Matches);
                if (query.Order is { } column)
                {
                    var by = Comparer<object?>.Create(DataQuery.Compare);
                    found = query.Descending ? found.OrderByDescending(r => r.GetValueOrDefault(column), by) : found.OrderBy(r => r.GetValueOrDefault(column), by);
                }
                return Task.FromResult<IReadOnlyList<DataRow>>(found.Skip(query.Skip).Take(query.Take).Select(r => new DataRow(new Dictionary<string, object?>(r))).ToList());
            }
        }

        public Task<long> InsertAsync(IReadOnlyDictionary<string, object?> values, CancellationToken ct = default)
        {
            lock (rows)
            {
                var row = new Dictionary<string, object?>(spec.Defaults);
                foreach (var (k, v) in values) row[k] = v;
                if (spec.Unique.Any(index => rows.Any(r => index.All(c => DataQuery.Compare(r.GetValueOrDefault(c), row.GetValueOrDefault(c)) == 0))))
                    throw new InvalidOperationException("A row with the same unique key exists.");
                row["id"] = next;
                rows.Add(row);
                return Task.FromResult(next++);
            }
        }

        public Task IncrementAsync(long id, string column, long by, CancellationToken ct = default)
        {
            lock (rows)
                foreach (var r in rows.Where(r => (long)r["id"]! == id))
                    r[column] = Convert.ToInt64(r.GetValueOrDefault(column) ?? 0L, CultureInfo.InvariantCulture) + by;
            return Task.CompletedTask;
        }

        public Task<int> DeleteWhereAsync(DataQuery query, CancellationToken ct = default)
        {
            lock (rows) return Task.FromResult(rows.RemoveAll(r => query.Matches(r)));
        }
    }
}
