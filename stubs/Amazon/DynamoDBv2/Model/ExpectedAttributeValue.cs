// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// a condition on one attribute of the stored item. Exists left unset counts as true.
namespace Amazon.DynamoDBv2.Model
{
  public class ExpectedAttributeValue
  {
    public bool? Exists { get; set; }
    public AttributeValue Value { get; set; }

    public ExpectedAttributeValue WithExists(bool exists)
    {
      Exists = exists;
      return this;
    }

    public ExpectedAttributeValue WithValue(AttributeValue value)
    {
      Value = value;
      return this;
    }
  }
}
