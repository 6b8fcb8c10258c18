// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// one attribute change of UpdateItem. With no Action the change is a PUT.
namespace Amazon.DynamoDBv2.Model
{
  public class AttributeValueUpdate
  {
    public AttributeAction Action { get; set; }
    public AttributeValue Value { get; set; }
  }
}
