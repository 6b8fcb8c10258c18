// Part of the small working replacement for the old AWS DynamoDB client: the error DynamoDB
// answers with (ErrorCode e.g. "ConditionalCheckFailedException", "ValidationException").
using Amazon.Runtime;

namespace Amazon.DynamoDBv2
{
  public class AmazonDynamoDBException : AmazonServiceException
  {
    public AmazonDynamoDBException(string message, string errorCode) : base(message, errorCode)
    {
    }
  }
}
