// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// the answer to PutItem, read through its PutItemResult.
namespace Amazon.DynamoDBv2.Model
{
  public class PutItemResponse
  {
    public PutItemResult PutItemResult { get; set; }
  }
}
