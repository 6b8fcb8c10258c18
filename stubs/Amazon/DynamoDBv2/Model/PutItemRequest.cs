// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// writes a whole item, replacing the one with the same key.
using System.Collections.Generic;

namespace Amazon.DynamoDBv2.Model
{
  public class PutItemRequest
  {
    public string TableName { get; set; }
    public Dictionary<string, AttributeValue> Item { get; set; }
    public string ReturnConsumedCapacity { get; set; }
  }
}
