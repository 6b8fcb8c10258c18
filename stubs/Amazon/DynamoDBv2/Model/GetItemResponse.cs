// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// the answer to GetItem, read through its GetItemResult.
namespace Amazon.DynamoDBv2.Model
{
  public class GetItemResponse
  {
    public GetItemResult GetItemResult { get; set; }
  }
}
