// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// the item found (null when there is none), with the attributes asked for.
using System.Collections.Generic;

namespace Amazon.DynamoDBv2.Model
{
  public class GetItemResult
  {
    public Dictionary<string, AttributeValue> Item { get; set; }
    public ConsumedCapacity ConsumedCapacity { get; set; }
  }
}
