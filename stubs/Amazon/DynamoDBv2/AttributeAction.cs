// Part of the small working replacement for the old AWS DynamoDB client: what UpdateItem does
// with an attribute. The code writes both AttributeAction.PUT and the plain text "PUT".
namespace Amazon.DynamoDBv2
{
  public sealed class AttributeAction
  {
    public static readonly AttributeAction PUT = new AttributeAction("PUT");
    public static readonly AttributeAction ADD = new AttributeAction("ADD");
    public static readonly AttributeAction DELETE = new AttributeAction("DELETE");

    public AttributeAction(string value)
    {
      Value = value;
    }

    public string Value { get; }

    public static implicit operator AttributeAction(string value)
    {
      return new AttributeAction(value);
    }
  }
}
