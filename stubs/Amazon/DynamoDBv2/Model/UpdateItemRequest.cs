// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// changes attributes of one item (making it if it is missing), when the Expected conditions hold.
using System.Collections.Generic;

namespace Amazon.DynamoDBv2.Model
{
  public class UpdateItemRequest
  {
    public string TableName { get; set; }
    public Dictionary<string, AttributeValue> Key { get; set; }
    public Dictionary<string, AttributeValueUpdate> AttributeUpdates { get; set; }
    public Dictionary<string, ExpectedAttributeValue> Expected { get; set; }
    public string ReturnConsumedCapacity { get; set; }
  }
}
