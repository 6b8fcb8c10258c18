// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// what UpdateItem used.
namespace Amazon.DynamoDBv2.Model
{
  public class UpdateItemResult
  {
    public ConsumedCapacity ConsumedCapacity { get; set; }
  }
}
