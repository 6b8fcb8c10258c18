// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// the answer to DeleteItem, read through its DeleteItemResult.
namespace Amazon.DynamoDBv2.Model
{
  public class DeleteItemResponse
  {
    public DeleteItemResult DeleteItemResult { get; set; }
  }
}
