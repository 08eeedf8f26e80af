/*
 * Runs the library operators and searches on fixed sample books, printing each result. Three books
 * go into one library, one is removed, a second library is built from a + b, and the searches run
 * on the first library.
 */
using System;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                // The constructor argument becomes Name, but the assignment below overwrites it,
                // so this book's name is "5".
                Book a = new Book("1");
                a.AuthorName = "2";
                a.Genre = "3";
                a.Year = 4;
                a.Name = "5";
                Book b = new Book("2");
                b.AuthorName = "3";
                b.Genre = "4";
                b.Year = 5;
                b.Name = "6";
                Book c = new Book("3");
                c.AuthorName = "4";
                c.Genre = "5";
                c.Year = 6;
                c.Name = "7";
                HomeLibr libr = new HomeLibr();
                libr += a;
                libr += b;
                libr += c;
                Console.Write("Книги библиотеки №1 - ");
                foreach (var item in libr.Books)
                {
                    Console.Write(item.Name + " ");
                }
                Console.WriteLine("\n");
                // Removal matches by reference, so this exact object b leaves and the list prints
                // "5 7".
                libr -= b;
                Console.Write("Книги библиотеки №1 после удаления книги {0} - ", b.Name);
                foreach (var item in libr.Books)
                {
                    Console.Write(item.Name + " ");
                }
                Console.WriteLine("\n");
                HomeLibr newlibr = a + b;
                Console.Write("Книги библиотеки №2, созданной складываем книг {0} и {1}  - ", a.Name, b.Name);
                foreach (var item in newlibr.Books)
                {
                    Console.Write(item.Name + " ");
                }
                Console.WriteLine("\n");
                bool c1 = false;
                // Book a has AuthorName "2", so this finds it and prints name 5.
                Book d = libr.Search("AuthorName", "2", ref c1);
                if (c1) //печатаем результат поиска
                {
                    Console.WriteLine("Результат поиска по AuthorName 2: книга " + d.Name + "\n");
                }
                // No book has Year 2, so c1 stays false and only the not-found notice prints.
                d = libr.Search("Year", 2, ref c1);
                if (c1)
                {
                    Console.WriteLine("Результат поиска: книга " + d.Name + "\n");
                }
                // Index 1 of the second library is b, added second by a + b, so this prints 6.
                Console.WriteLine("Результат запроса по номеру 2: книга -  " + newlibr.Books[1].Name + "\n");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
