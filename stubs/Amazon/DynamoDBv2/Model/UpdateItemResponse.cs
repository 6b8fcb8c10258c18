// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// the answer to UpdateItem, read through its UpdateItemResult.
namespace Amazon.DynamoDBv2.Model
{
  public class UpdateItemResponse
  {
    public UpdateItemResult UpdateItemResult { get; set; }
  }
}
