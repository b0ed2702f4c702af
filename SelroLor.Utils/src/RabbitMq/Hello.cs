/*
 * ServiceStack request DTO whose IReturn marker types its reply as HelloResponse.
 */
using ServiceStack;

namespace SelroLor.Utils.RabbitMq
{
    public class HelloResponse
    {
        public string Result { get; set; }
    }

    public class Hello : IReturn<HelloResponse>
    {
        public string Name { get; set; }
    }
}
