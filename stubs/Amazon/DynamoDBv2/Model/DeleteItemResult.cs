// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// what DeleteItem used.
namespace Amazon.DynamoDBv2.Model
{
  public class DeleteItemResult
  {
    public ConsumedCapacity ConsumedCapacity { get; set; }
  }
}
