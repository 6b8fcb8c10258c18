// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// finds the items of one hash key value in the table or one of its indexes, in range key order.
using System.Collections.Generic;

namespace Amazon.DynamoDBv2.Model
{
  public class QueryRequest
  {
    public string TableName { get; set; }
    public string IndexName { get; set; }
    public Dictionary<string, Condition> KeyConditions { get; set; } = new Dictionary<string, Condition>();
    public int Limit { get; set; }
    public bool ScanIndexForward { get; set; } = true;
    public string ReturnConsumedCapacity { get; set; }

    public QueryRequest WithTableName(string tableName)
    {
      TableName = tableName;
      return this;
    }

    public QueryRequest WithIndexName(string indexName)
    {
      IndexName = indexName;
      return this;
    }

    public QueryRequest WithKeyConditions(params KeyValuePair<string, Condition>[] keyConditions)
    {
      foreach (KeyValuePair<string, Condition> pair in keyConditions)
      {
        KeyConditions[pair.Key] = pair.Value;
      }
      return this;
    }

    public QueryRequest WithLimit(int limit)
    {
      Limit = limit;
      return this;
    }

    public QueryRequest WithScanIndexForward(bool scanIndexForward)
    {
      ScanIndexForward = scanIndexForward;
      return this;
    }

    public QueryRequest WithReturnConsumedCapacity(string returnConsumedCapacity)
    {
      ReturnConsumedCapacity = returnConsumedCapacity;
      return this;
    }
  }
}
