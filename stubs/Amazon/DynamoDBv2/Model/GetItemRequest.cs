// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// reads one item by its key; AttributesToGet names the attributes to return (all when empty).
using System.Collections.Generic;

namespace Amazon.DynamoDBv2.Model
{
  public class GetItemRequest
  {
    public string TableName { get; set; }
    public Dictionary<string, AttributeValue> Key { get; set; }
    public List<string> AttributesToGet { get; set; }
    public bool ConsistentRead { get; set; }
    public string ReturnConsumedCapacity { get; set; }
  }
}
