// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// removes one item by its key.
using System.Collections.Generic;

namespace Amazon.DynamoDBv2.Model
{
  public class DeleteItemRequest
  {
    public string TableName { get; set; }
    public Dictionary<string, AttributeValue> Key { get; set; }
    public string ReturnConsumedCapacity { get; set; }
  }
}
