// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// the items found, in the order asked for.
using System.Collections.Generic;

namespace Amazon.DynamoDBv2.Model
{
  public class QueryResult
  {
    public List<Dictionary<string, AttributeValue>> Items { get; set; }
    public ConsumedCapacity ConsumedCapacity { get; set; }
  }
}
