/*
 * Checks passphrase encryption of objects and strings with CryptoManager, the XML serialisation
 * extensions, and HtmlValidator's output for whole documents, fragments and overlapping async
 * calls. It also checks that AsyncHelpers.RunSync puts the caller's synchronization context back
 * when the task fails.
 */
using System;
using SelroLor.Utils.Cryptography;
using SelroLor.Utils.Html;
using SelroLor.Utils.Xml;
using Xunit;

namespace SelroLor.Utils.Tests
{
    /// <summary>Payload encryption, XML serialisation and the HTML cleaner.</summary>
    public class TextJobsTests
    {
        /// <summary>
        /// Shared payload for the encryption and XML tests; both read it back through its two
        /// public properties.
        /// </summary>
        public class Payload
        {
            public string Text { get; set; }
            public int Number { get; set; }
        }

        [Fact]
        public void EncryptedObjectsAndStringsComeBackOnlyWithTheirPassphrase()
        {
            var encrypted = CryptoManager.EncryptObject(new Payload { Text = "Ján", Number = 7 }, "author-1");
            var back = (Payload)encrypted.DecryptObject("author-1");
            Assert.Equal("Ján|7", back.Text + "|" + back.Number);
            Assert.Equal("tajné", CryptoManager.DecryptString(CryptoManager.EncryptString("tajné", "p"), "p"));
            // Decrypting with author-2 instead of author-1 must throw; ThrowsAny accepts any
            // exception type derived from Exception.
            Assert.ThrowsAny<Exception>(() => CryptoManager.DecryptObject(encrypted, "author-2"));
        }

        [Fact]
        public void XmlRoundTripDropsCharactersXmlForbids()
        {
            var xml = new Payload { Text = "a\u0001b\u0010c\u000Fd\te", Number = 3 }.SerializeObjectToXml();

            // The forbidden characters must not be written as character references either.
            Assert.DoesNotContain("&#x1;", xml);
            Assert.DoesNotContain("&#x10;", xml);
            var back = xml.DeserializeXmlToObject<Payload>();
            // In the expected text the three control characters are gone and the tab between d and
            // e is kept.
            Assert.Equal("abcd\te|3", back.Text + "|" + back.Number);
        }

        [Fact]
        public void HtmlValidatorReturnsTheCleanedDocument()
        {
            var html = HtmlValidator.Validate(
                "<html><head><title>t</title></head><body><!-- note --><center>Ahoj</center><script>alert(1)</script>" +
                "<p><a href=\"http://localhost/x\">odkaz</a></p><font color=\"red\">text</font></body></html>");

            Assert.StartsWith("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><style>", html);
            // center becomes a div with the class center plus a trailing space, the link turns
            // into its text followed by the URL in parentheses, and the font colour becomes an
            // inline style.
            Assert.Contains("<div class=\"center \">Ahoj</div>", html);
            Assert.Contains("<p>odkaz (http://localhost/x)</p>", html);
            Assert.Contains("<span style=\"color:red;\">text</span>", html);
            // Neither the script tag nor the comment's text may remain.
            Assert.DoesNotContain("script", html);
            Assert.DoesNotContain("note", html);
        }

        [Fact]
        public async System.Threading.Tasks.Task HtmlValidatorKeepsOverlappingCallsApartAndCleansFragmentsAndStyles()
        {
            // Two documents cleaned at the same time each keep their own text.
            var first = HtmlValidator.ValidateAsync("<html><body><p>Prvý pacient</p></body></html>");
            var second = HtmlValidator.ValidateAsync("<html><body><h2>Druhý</h2><p>iný záznam s dlhším textom</p></body></html>");
            // WhenAll returns results in the order the tasks were given, so results[0] belongs to
            // the first document.
            var results = await System.Threading.Tasks.Task.WhenAll(first, second);
            Assert.Contains("<p>Prvý pacient</p>", results[0]);
            Assert.DoesNotContain("Druhý", results[0]);
            Assert.Contains("<h2>Druhý</h2><p>iný záznam s dlhším textom</p>", results[1]);

            // A fragment without a body is cleaned as it is; a style element is dropped.
            var fragment = HtmlValidator.Validate("<p>Ahoj</p><style>p{color:red}</style>");
            // The fragment is expected inside a generated body element.
            Assert.Contains("<body><p>Ahoj</p></body>", fragment);
            Assert.DoesNotContain("color:red", fragment);
        }

        [Fact]
        public void RunSyncPutsBackTheCallersContextWhenTheTaskFails()
        {
            // A fresh SynchronizationContext instance lets Assert.Same prove that RunSync restores
            // exactly the caller's context.
            var context = new System.Threading.SynchronizationContext();
            var previous = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                // The async lambda fails after Task.Yield, so the exception comes from a
                // continuation; the second call passes a task that has already faulted.
                Assert.ThrowsAny<Exception>(() => AsyncHelpers.RunSync(async () =>
                {
                    await System.Threading.Tasks.Task.Yield();
                    throw new InvalidOperationException("chyba");
                }));
                Assert.Same(context, System.Threading.SynchronizationContext.Current);
                Assert.ThrowsAny<Exception>(() => AsyncHelpers.RunSync<int>(() => System.Threading.Tasks.Task.FromException<int>(new InvalidOperationException("chyba"))));
                Assert.Same(context, System.Threading.SynchronizationContext.Current);
            }
            finally
            {
                // Restoring the previous context keeps this test's context off the thread for
                // later tests.
                System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
            }
        }
    }
}
