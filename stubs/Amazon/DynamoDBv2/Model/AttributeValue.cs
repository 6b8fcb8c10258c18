// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// one value of an item, of one type: string, number, or a set of strings, numbers or binaries.
using System.Collections.Generic;
using System.IO;

namespace Amazon.DynamoDBv2.Model
{
  public class AttributeValue
  {
    public string S { get; set; }
    public string N { get; set; }
    public List<string> SS { get; set; }
    public List<string> NS { get; set; }
    public List<MemoryStream> BS { get; set; }

    public AttributeValue WithS(string s)
    {
      S = s;
      return this;
    }

    public AttributeValue WithN(string n)
    {
      N = n;
      return this;
    }

    public AttributeValue WithBS(params MemoryStream[] bs)
    {
      BS = new List<MemoryStream>(bs);
      return this;
    }
  }
}
