// Stand-in for the online Shopping web service's GetCategoryInfo call, which cannot be reached
// here. It answers every request from a category file, one "ID,parent ID,name" a line.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace ListBoxDrillDown.Stubs
{
    public class ShoppingService : IDisposable
    {
        private HttpListener _Listener = new HttpListener();

        private string[][] _Rows;

        public ShoppingService(string prefix, string categoryFile)
        {
            this._Rows = File.ReadAllLines(categoryFile).Select(line => line.Split(',')).ToArray();

            this._Listener.Prefixes.Add(prefix);

            this._Listener.Start();

            Task.Run(this.Serve);
        }

        private async Task Serve()
        {
            XNamespace ns = "urn:ebay:apis:eBLBaseComponents";

            while (this._Listener.IsListening)
            {
                HttpListenerContext context = await this._Listener.GetContextAsync();

                string id = context.Request.QueryString["CategoryID"];

                // The requested category and its direct children, or none when the ID is unknown.
                var rows = this._Rows.Where(row => row[0] == id || row[1] == id).ToList();

                XElement response = new XElement(ns + "GetCategoryInfoResponse",
                    new XElement(ns + "Ack", rows.Any() ? "Success" : "Failure"),
                    new XElement(ns + "CategoryArray",
                        from row in rows
                        select new XElement(ns + "Category",
                            new XElement(ns + "CategoryID", row[0]),
                            new XElement(ns + "CategoryParentID", row[1]),
                            new XElement(ns + "CategoryName", row[2]),
                            new XElement(ns + "LeafCategory", this._Rows.Any(other => other[1] == row[0]) ? "false" : "true"))));

                using (Stream output = context.Response.OutputStream)
                {
                    response.Save(output);
                }
            }
        }

        public void Dispose()
        {
            this._Listener.Close();
        }
    }
}
