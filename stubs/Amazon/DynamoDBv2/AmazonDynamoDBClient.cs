// Small working replacement for the old synchronous AWS DynamoDB client (the AWS SDK for .NET's
// v1-style surface the game calls): no AWS service is reachable here and the served AWSSDK 4.x has
// no synchronous calls. Each table is one JSON file of items in DynamoDB's JSON form,
// <folder>/dynamodb/<table>.json, where the folder is PIXELDICE_AWS_DIR, by default PixelDice/aws
// under the user's local data folder, so the data survives a restart. The tables and their keys are
// the ones the game's account holds. Credentials and region are ignored.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Amazon.DynamoDBv2.Model;
using Newtonsoft.Json.Linq;

namespace Amazon.DynamoDBv2
{
  /// <summary>
  /// Every request takes one static lock, reads the whole table file, works on that list in memory
  /// and, for writes, writes the whole list back, so each call is one full file round trip. Key
  /// lookups go through Find against the fixed key names, and Compare gives the order used for key
  /// matching and for Query's sorting. Consumed capacity is worked out from a UTF-8 byte count of
  /// the items, only when TOTAL or INDEXES is asked for.
  /// </summary>
  public class AmazonDynamoDBClient
  {
    // Table name -> hash key, range key (null for none), then for a table with an index: the index
    // name, its hash key and its range key.
    static readonly Dictionary<string, string[]> Tables = new Dictionary<string, string[]>
    {
      { "migratedplayersavedata", new[] { "playerid", null } },
      { "playersavedata_v2", new[] { "playerid", null } },
      { "migratedplayerheroparty", new[] { "level", "playerid", "randomvalueindex", "level", "randomvalue" } },
      { "heroparty_v2", new[] { "level", "playerid", "randomvalueindex", "level", "randomvalue" } },
      { "migratedplayerheropartyx", new[] { "playerid", null } },
      { "heropartyx_v2", new[] { "playerid", null } },
    };

    static readonly object Sync = new object();
    readonly string mFolder;

    public AmazonDynamoDBClient(string awsAccessKeyId, string awsSecretAccessKey, RegionEndpoint region)
    {
      string root = Environment.GetEnvironmentVariable("PIXELDICE_AWS_DIR");
      if (string.IsNullOrEmpty(root))
      {
        root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "PixelDice", "aws");
      }
      mFolder = Path.Combine(root, "dynamodb");
    }

    public GetItemResponse GetItem(GetItemRequest request)
    {
      lock (Sync)
      {
        Dictionary<string, AttributeValue> item = Find(Load(request.TableName), request.TableName, request.Key);
        if (item != null && request.AttributesToGet != null && request.AttributesToGet.Count > 0)
        {
          item = item.Where(a => request.AttributesToGet.Contains(a.Key)).ToDictionary(a => a.Key, a => a.Value);
        }
        ConsumedCapacity capacity = Capacity(request.ReturnConsumedCapacity, request.TableName, Size(item), 4096, request.ConsistentRead ? 1 : 0.5);
        return new GetItemResponse { GetItemResult = new GetItemResult { Item = item, ConsumedCapacity = capacity } };
      }
    }

    /// <summary>
    /// This stub ignores the request's Expected conditions and ReturnValues, unlike DynamoDB, which
    /// checks the conditions and can return the replaced item's attributes.
    /// </summary>
    public PutItemResponse PutItem(PutItemRequest request)
    {
      lock (Sync)
      {
        string[] keys = KeyNames(request.TableName);
        List<Dictionary<string, AttributeValue>> items = Load(request.TableName);
        foreach (string key in keys)
        {
          if (!request.Item.ContainsKey(key))
          {
            throw Invalid("One or more parameter values were invalid: Missing the key " + key + " in the item");
          }
        }
        items.Remove(Find(items, request.TableName, keys.ToDictionary(k => k, k => request.Item[k])));
        items.Add(request.Item);
        Save(request.TableName, items);
        ConsumedCapacity capacity = Capacity(request.ReturnConsumedCapacity, request.TableName, Size(request.Item), 1024, 1);
        return new PutItemResponse { PutItemResult = new PutItemResult { ConsumedCapacity = capacity } };
      }
    }

    /// <summary>
    /// This stub ignores ReturnValues, so no old or new attributes come back, unlike DynamoDB;
    /// Expected is checked below.
    /// </summary>
    public UpdateItemResponse UpdateItem(UpdateItemRequest request)
    {
      lock (Sync)
      {
        List<Dictionary<string, AttributeValue>> items = Load(request.TableName);
        Dictionary<string, AttributeValue> item = Find(items, request.TableName, request.Key);
        if (request.Expected != null)
        {
          foreach (KeyValuePair<string, ExpectedAttributeValue> expected in request.Expected)
          {
            AttributeValue stored = null;
            if (item != null)
            {
              item.TryGetValue(expected.Key, out stored);
            }
            bool holds = expected.Value.Exists ?? true
              ? stored != null && (expected.Value.Value == null || Same(stored, expected.Value.Value))
              : stored == null;
            if (!holds)
            {
              throw new AmazonDynamoDBException("The conditional request failed", "ConditionalCheckFailedException");
            }
          }
        }

        bool existed = item != null;
        if (existed)
        {
          items.Remove(item);
        }
        else
        {
          item = new Dictionary<string, AttributeValue>(request.Key);
        }
        foreach (KeyValuePair<string, AttributeValueUpdate> update in request.AttributeUpdates)
        {
          string action = update.Value.Action == null ? "PUT" : update.Value.Action.Value;
          AttributeValue stored;
          item.TryGetValue(update.Key, out stored);
          AttributeValue value = update.Value.Value;
          if (action == "ADD")
          {
            value = Combine(stored, value, true);
          }
          else if (action == "DELETE")
          {
            value = value == null ? null : Combine(stored, value, false);
          }
          else if (action != "PUT")
          {
            throw Invalid("Unknown attribute action: " + action);
          }

          if (value == null)
          {
            item.Remove(update.Key);
          }
          else
          {
            item[update.Key] = value;
          }
        }

        // A DELETE on a missing item does nothing: a new item is stored only with more than its key.
        if (existed || item.Count > request.Key.Count)
        {
          items.Add(item);
        }
        Save(request.TableName, items);
        ConsumedCapacity capacity = Capacity(request.ReturnConsumedCapacity, request.TableName, Size(item), 1024, 1);
        return new UpdateItemResponse { UpdateItemResult = new UpdateItemResult { ConsumedCapacity = capacity } };
      }
    }

    /// <summary>
    /// This stub ignores Expected and ReturnValues, unlike DynamoDB, which can refuse the delete on
    /// a failed condition and return the deleted attributes.
    /// </summary>
    public DeleteItemResponse DeleteItem(DeleteItemRequest request)
    {
      lock (Sync)
      {
        List<Dictionary<string, AttributeValue>> items = Load(request.TableName);
        Dictionary<string, AttributeValue> item = Find(items, request.TableName, request.Key);
        items.Remove(item);
        Save(request.TableName, items);
        ConsumedCapacity capacity = Capacity(request.ReturnConsumedCapacity, request.TableName, Size(item), 1024, 1);
        return new DeleteItemResponse { DeleteItemResult = new DeleteItemResult { ConsumedCapacity = capacity } };
      }
    }

    /// <summary>
    /// This stub ignores ExclusiveStartKey, never sets LastEvaluatedKey or a count, and returns all
    /// matches at once, unlike DynamoDB, which pages results at 1 MB.
    /// </summary>
    public QueryResponse Query(QueryRequest request)
    {
      lock (Sync)
      {
        string[] schema = Schema(request.TableName);
        string hash = schema[0];
        string range = schema[1];
        if (request.IndexName != null)
        {
          if (schema.Length < 5 || schema[2] != request.IndexName)
          {
            throw Invalid("The table does not have the specified index: " + request.IndexName);
          }
          hash = schema[3];
          range = schema[4];
        }
        Condition hashCondition;
        if (!request.KeyConditions.TryGetValue(hash, out hashCondition) || hashCondition.ComparisonOperator != "EQ"
          || request.KeyConditions.Keys.Any(k => k != hash && k != range))
        {
          throw Invalid("Query condition missed key schema element");
        }

        // An item without the index's keys is not in the index.
        IEnumerable<Dictionary<string, AttributeValue>> found = Load(request.TableName)
          .Where(i => (range == null || i.ContainsKey(range))
            && request.KeyConditions.All(c => i.ContainsKey(c.Key) && Matches(i[c.Key], c.Value)));
        if (range != null)
        {
          found = request.ScanIndexForward
            ? found.OrderBy(i => i[range], Comparer<AttributeValue>.Create(Compare))
            : found.OrderByDescending(i => i[range], Comparer<AttributeValue>.Create(Compare));
        }
        if (request.Limit > 0)
        {
          found = found.Take(request.Limit);
        }
        List<Dictionary<string, AttributeValue>> items = found.ToList();
        // This stub always charges half a unit per 4 KB, even when ConsistentRead is set, unlike
        // DynamoDB, which charges a full unit for a strongly consistent query.
        ConsumedCapacity capacity = Capacity(request.ReturnConsumedCapacity, request.TableName, items.Sum(i => Size(i)), 4096, 0.5);
        return new QueryResponse { QueryResult = new QueryResult { Items = items, ConsumedCapacity = capacity } };
      }
    }

    static string[] Schema(string table)
    {
      string[] schema;
      if (table == null || !Tables.TryGetValue(table, out schema))
      {
        throw new AmazonDynamoDBException("Requested resource not found: Table: " + table + " not found", "ResourceNotFoundException");
      }
      return schema;
    }

    static string[] KeyNames(string table)
    {
      return Schema(table).Take(2).Where(k => k != null).ToArray();
    }

    static AmazonDynamoDBException Invalid(string message)
    {
      return new AmazonDynamoDBException(message, "ValidationException");
    }

    static Dictionary<string, AttributeValue> Find(List<Dictionary<string, AttributeValue>> items, string table, Dictionary<string, AttributeValue> key)
    {
      string[] keys = KeyNames(table);
      if (key == null || key.Count != keys.Length || keys.Any(k => !key.ContainsKey(k)))
      {
        throw Invalid("The provided key element does not match the schema");
      }
      return items.FirstOrDefault(i => keys.All(k => Compare(i[k], key[k]) == 0));
    }

    static bool Matches(AttributeValue value, Condition condition)
    {
      int order = Compare(value, condition.AttributeValueList[0]);
      switch (condition.ComparisonOperator)
      {
        case "EQ": return order == 0;
        case "LT": return order < 0;
        case "LE": return order <= 0;
        case "GT": return order > 0;
        case "GE": return order >= 0;
        // BEGINS_WITH and BETWEEN throw here, unlike DynamoDB, which accepts both on a range key.
        default: throw Invalid("Unsupported operator on KeyCondition: " + condition.ComparisonOperator);
      }
    }

    // Numbers compare by value, strings by their characters' codes.
    static int Compare(AttributeValue a, AttributeValue b)
    {
      string kind = Kind(a);
      if (kind != Kind(b) || (kind != "S" && kind != "N"))
      {
        throw Invalid("One or more parameter values were invalid: Condition parameter type does not match schema type");
      }
      return kind == "N" ? Number(a.N).CompareTo(Number(b.N)) : string.CompareOrdinal(a.S, b.S);
    }

    static bool Same(AttributeValue a, AttributeValue b)
    {
      return Kind(a) == Kind(b) && (a.N != null ? Number(a.N) == Number(b.N) : JToken.DeepEquals(ToJson(a), ToJson(b)));
    }

    static decimal Number(string n)
    {
      return decimal.Parse(n, NumberStyles.Float, CultureInfo.InvariantCulture);
    }

    // The one type a value holds; an empty set holds none, as DynamoDB takes no empty set.
    static string Kind(AttributeValue v)
    {
      JProperty only = ToJson(v).Properties().Single();
      return only.Name;
    }

    // ADD (a number added to the stored one, or elements to a set) or DELETE (elements taken from
    // a set). Returns null when no element is left.
    static AttributeValue Combine(AttributeValue stored, AttributeValue change, bool add)
    {
      string kind = Kind(change);
      if (stored != null && Kind(stored) != kind)
      {
        throw Invalid("Type mismatch for attribute to update");
      }
      AttributeValue result = new AttributeValue();
      if (kind == "N" && add)
      {
        result.N = stored == null ? change.N : (Number(stored.N) + Number(change.N)).ToString(CultureInfo.InvariantCulture);
      }
      else if (kind == "SS")
      {
        result.SS = SetOf(stored == null ? null : stored.SS, change.SS, add, (x, y) => x == y);
      }
      else if (kind == "NS")
      {
        result.NS = SetOf(stored == null ? null : stored.NS, change.NS, add, (x, y) => Number(x) == Number(y));
      }
      else if (kind == "BS")
      {
        result.BS = SetOf(stored == null ? null : stored.BS, change.BS, add, (x, y) => x.ToArray().SequenceEqual(y.ToArray()));
      }
      else
      {
        throw Invalid("One or more parameter values were invalid: Action " + (add ? "ADD" : "DELETE") + " is not supported for the type " + kind);
      }
      int left = result.N != null ? 1 : result.SS != null ? result.SS.Count : result.NS != null ? result.NS.Count : result.BS.Count;
      return left == 0 ? null : result;
    }

    static List<T> SetOf<T>(List<T> stored, List<T> change, bool add, Func<T, T, bool> same)
    {
      List<T> result = stored == null ? new List<T>() : stored.Where(s => add || !change.Any(c => same(s, c))).ToList();
      if (add)
      {
        result.AddRange(change.Where(c => !result.Any(s => same(s, c))));
      }
      return result;
    }

    static ConsumedCapacity Capacity(string returnConsumedCapacity, string table, int bytes, int unitBytes, double unitsPerStep)
    {
      if (returnConsumedCapacity != "TOTAL" && returnConsumedCapacity != "INDEXES")
      {
        return null;
      }
      return new ConsumedCapacity { TableName = table, CapacityUnits = Math.Max(1, (bytes + unitBytes - 1) / unitBytes) * unitsPerStep };
    }

    static int Size(Dictionary<string, AttributeValue> item)
    {
      int size = 0;
      if (item != null)
      {
        foreach (KeyValuePair<string, AttributeValue> attribute in item)
        {
          AttributeValue v = attribute.Value;
          size += Encoding.UTF8.GetByteCount(attribute.Key) + Encoding.UTF8.GetByteCount(v.S ?? v.N ?? "")
            + (v.SS ?? v.NS ?? new List<string>()).Sum(s => Encoding.UTF8.GetByteCount(s))
            + (v.BS ?? new List<MemoryStream>()).Sum(m => m.ToArray().Length);
        }
      }
      return size;
    }

    List<Dictionary<string, AttributeValue>> Load(string table)
    {
      Schema(table);
      string file = Path.Combine(mFolder, table + ".json");
      if (!File.Exists(file))
      {
        return new List<Dictionary<string, AttributeValue>>();
      }
      return JArray.Parse(File.ReadAllText(file))
        .Select(i => ((JObject)i).Properties().ToDictionary(p => p.Name, p => FromJson((JObject)p.Value)))
        .ToList();
    }

    void Save(string table, List<Dictionary<string, AttributeValue>> items)
    {
      JArray json = new JArray(items.Select(i => new JObject(i.Select(a => new JProperty(a.Key, ToJson(a.Value))))));
      Directory.CreateDirectory(mFolder);
      File.WriteAllText(Path.Combine(mFolder, table + ".json"), json.ToString());
    }

    // {"S": "..."}, {"N": "..."}, {"SS": [...]}, {"NS": [...]} or {"BS": [base64...]}.
    static JObject ToJson(AttributeValue v)
    {
      JObject json = new JObject();
      if (v.S != null) json["S"] = v.S;
      if (v.N != null) json["N"] = v.N;
      if (v.SS != null && v.SS.Count > 0) json["SS"] = new JArray(v.SS);
      if (v.NS != null && v.NS.Count > 0) json["NS"] = new JArray(v.NS);
      if (v.BS != null && v.BS.Count > 0) json["BS"] = new JArray(v.BS.Select(m => Convert.ToBase64String(m.ToArray())));
      if (json.Count != 1)
      {
        throw Invalid("One or more parameter values were invalid: Supplied AttributeValue must contain exactly one of the supported datatypes");
      }
      return json;
    }

    static AttributeValue FromJson(JObject json)
    {
      return new AttributeValue
      {
        S = (string)json["S"],
        N = (string)json["N"],
        SS = json["SS"] == null ? null : json["SS"].ToObject<List<string>>(),
        NS = json["NS"] == null ? null : json["NS"].ToObject<List<string>>(),
        BS = json["BS"] == null ? null : json["BS"].Select(b => new MemoryStream(Convert.FromBase64String((string)b))).ToList(),
      };
    }
  }
}
