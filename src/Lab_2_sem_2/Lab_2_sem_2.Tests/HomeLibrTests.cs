/*
 * Exercises the library types from ConsoleApplication1 with xUnit: the += and -= operators on
 * HomeLibr, Book + Book producing a new library, and HomeLibr.Search over text and number fields.
 * NewBook and Names are small helpers shared by the tests. Capture swaps Console.Out so that
 * printed messages can be asserted. The Search tests check three things together: the returned
 * book, the value written to the ref flag, and what was printed. Because Console.Out is
 * process-wide, the tests depend on running one at a time.
 */
using System;
using System.IO;
using System.Linq;
using ConsoleApplication1;
using Xunit;

// тесты перехватывают консоль, поэтому выполняются по очереди
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lab_2_sem_2.Tests
{
    public class HomeLibrTests
    {
        /// <summary>
        /// Sets the other fields after construction, since the constructor used here takes only the
        /// name.
        /// </summary>
        static Book NewBook(string name, string author, string genre, int year)
        {
            Book book = new Book(name);
            book.AuthorName = author;
            book.Genre = genre;
            book.Year = year;
            return book;
        }

        static string Names(HomeLibr libr)
        {
            // Joins the names with single spaces, so an empty library gives "" and a two-book
            // library gives "5 6".
            return string.Join(" ", libr.Books.Select(item => item.Name));
        }

        static string Capture(Action action)
        {
            // Keeps the current writer so the finally block can restore it even if the action
            // throws; otherwise later tests would write into this StringWriter.
            TextWriter old = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(old);
            }
            return output.ToString();
        }

        [Fact]
        public void MainPrintsTheSixResults()
        {
            // Runs the program's real entry point through reflection with an empty argument array,
            // finding it via Book's assembly.
            string output = Capture(() => typeof(Book).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));
            // Lines that are blank after trimming are dropped, so empty WriteLine calls do not
            // affect the comparison.
            string[] lines = output.Split('\n').Where(line => line.Trim() != "").ToArray();

            // The expected lines keep their trailing spaces, so the exact spacing of the output is
            // checked too.
            Assert.Equal(new[]
            {
                "Книги библиотеки №1 - 5 6 7 ",
                "Книги библиотеки №1 после удаления книги 6 - 5 7 ",
                "Книги библиотеки №2, созданной складываем книг 5 и 6  - 5 6 ",
                "Результат поиска по AuthorName 2: книга 5",
                "По данным параметрам ничего не найдено",
                "Результат запроса по номеру 2: книга -  6",
            }, lines);
        }

        [Fact]
        public void PlusAddsBookToLibrary()
        {
            HomeLibr libr = new HomeLibr();
            libr += new Book("5");
            libr += new Book("6");

            Assert.Equal("5 6", Names(libr));
        }

        [Fact]
        public void MinusRemovesThatVeryBook()
        {
            Book a = new Book("5");
            Book b = new Book("6");
            // twin has the same name as b but is a separate object, so expecting twin to remain
            // shows that removal must take b itself rather than the first book with an equal name.
            Book twin = new Book("6");
            HomeLibr libr = new HomeLibr();
            libr += a;
            libr += twin;
            libr += b;

            libr -= b;

            Assert.Equal(new[] { a, twin }, libr.Books);
        }

        [Fact]
        public void MinusOfBookNotInLibraryLeavesItUnchanged()
        {
            Book a = new Book("5");
            HomeLibr libr = new HomeLibr();
            libr += a;

            // A new book with the same name is a distinct object, so the library is expected to
            // stay as it was.
            libr -= new Book("5");

            Assert.Equal(new[] { a }, libr.Books);
        }

        [Fact]
        public void BookPlusBookMakesNewLibrary()
        {
            Book a = new Book("5");
            Book b = new Book("6");

            HomeLibr libr = a + b;

            Assert.Equal(new[] { a, b }, libr.Books);
        }

        [Theory]
        [InlineData("Name", "6")]
        [InlineData("AuthorName", "3")]
        [InlineData("Genre", "4")]
        public void SearchByTextFieldFindsTheBook(string field, string value)
        {
            // Each theory value matches only b's field and not a's, so every case has exactly one
            // hit, and Assert.Same checks that it is the very instance.
            Book b = NewBook("6", "3", "4", 5);
            HomeLibr libr = NewBook("5", "2", "3", 4) + b;
            bool found = false;

            Book result = libr.Search(field, value, ref found);

            Assert.True(found);
            Assert.Same(b, result);
        }

        [Fact]
        public void SearchByNumberFieldFindsTheBook()
        {
            Book a = NewBook("5", "2", "3", 4);
            Book b = NewBook("6", "3", "4", 5);
            HomeLibr libr = a + b;
            bool byYear = false;
            bool byNumber = false;

            Assert.Same(b, libr.Search("Year", 5, ref byYear));
            // Number 0 is expected to select a, the first book added.
            Assert.Same(a, libr.Search("Number", 0, ref byNumber));
            Assert.True(byYear);
            Assert.True(byNumber);
        }

        [Fact]
        public void SearchThatFindsNothingSaysSo()
        {
            HomeLibr libr = NewBook("5", "2", "3", 4) + NewBook("6", "3", "4", 5);
            // The flags start true so the asserts prove that Search writes false on a miss, rather
            // than just leaving the flag unchanged.
            bool byText = true;
            bool byYear = true;

            string output = Capture(() =>
            {
                libr.Search("Genre", "9", ref byText);
                libr.Search("Year", 2, ref byYear);
            });

            Assert.False(byText);
            Assert.False(byYear);
            // Splitting on the message and subtracting one counts its occurrences, so two misses
            // must print it twice.
            Assert.Equal(2, output.Split("По данным параметрам ничего не найдено").Length - 1);
        }

        [Fact]
        public void SearchThatFindsSeveralReturnsLastAndSaysHowMany()
        {
            Book a = NewBook("5", "2", "3", 4);
            // a and b share author "2" and year 4, so both searches match twice; the later book b
            // is expected back, with a message giving the count 2.
            Book b = NewBook("6", "2", "4", 4);
            HomeLibr libr = a + b;
            bool byText = false;
            bool byYear = false;
            Book textResult = null;
            Book yearResult = null;

            string output = Capture(() =>
            {
                textResult = libr.Search("AuthorName", "2", ref byText);
                yearResult = libr.Search("Year", 4, ref byYear);
            });

            Assert.True(byText);
            Assert.True(byYear);
            Assert.Same(b, textResult);
            Assert.Same(b, yearResult);
            Assert.Contains("Книг с параметром AuthorName 2, используйте другой параметр", output);
            Assert.Contains("Книг с параметром Year 2, используйте другой параметр", output);
        }
    }
}
