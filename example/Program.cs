using System.Linq;
using System.Threading;

namespace Teikningaleit.Example
{
    class Program
    {
        // Usage: Example.exe svfn landnr [landnr ...]
        static void Main(string[] args)
        {
            Leitari leitari = new Leitari();
            foreach (string landnr in args.Skip(1))
            {
                leitari.FinnaTeikningu(args[0], int.Parse(landnr));
                Thread.Sleep(1000); // as a user would, before the next search
            }
        }
    }
}
