using System;
using System.Collections.Generic;

namespace ConsoleApplication1
{
    class HomeLibr
    {
        public List<Book> Books = new List<Book>(); //список книг
        public HomeLibr()
        {
        }
        /// <summary>
        /// Changes and returns the left library itself, so libr += b grows libr in place.
        /// Duplicates and null are added as given.
        /// </summary>
        public static HomeLibr operator +(HomeLibr a, Book b) //оператор + добавляет книгу в список
        {
            a.Books.Add(b);
            return a;
        }
        /// <summary>
        /// Matching is by reference, since Book defines no equality. Only the first occurrence is
        /// removed, and a book not in the list leaves it unchanged.
        /// </summary>
        public static HomeLibr operator -(HomeLibr a, Book b) //убирает книгу из списка
        {
            foreach (var item in a.Books)
            {
                if (item == b)
                {
                    // Returning right after Remove keeps the foreach from going on over a changed
                    // list.
                    a.Books.Remove(item);
                    return a;
                }
            }
            return a;
        }
        /// <summary>
        /// Returns the last matching book, or a new Book with an empty Name when nothing matches.
        /// Check tells the two cases apart. An unknown field name ends the whole process.
        /// </summary>
        public Book Search(string s, string s2, ref bool check) //поиск по строковым параметрам
        {
            check = false;
            int Counter = 0;
            Book z = new Book("");
            if (s == "Name")
            {
                foreach (var item in Books)
                {
                    if (item.Name == s2)
                    {
                        z = item;
                        check = true;
                        Counter++;
                    }
                }
            }
            else if (s == "AuthorName")
            {
                foreach (var item in Books)
                {
                    if (item.AuthorName == s2)
                    {
                        z = item;
                        check = true;
                        Counter++;
                    }
                }
            }
            else if (s == "Genre")
            {
                foreach (var item in Books)
                {
                    if (item.Genre == s2)
                    {
                        z = item;
                        check = true;
                        Counter++;
                    }
                }
            }
            else
            {
                Console.WriteLine("Неверные параметры поиска");
                Environment.Exit(0);
            }
            if (!check) //если книги, удовлетворяющие запрос не найдены, уведомляем об этом
            {
                Console.WriteLine("По данным параметрам ничего не найдено \n");
            }
            if (Counter > 1) //если есть более 1й книги, удовлетворяющий запрос, то уведомляем пользователя о том, что запрос является неуникальным
            {
                Console.WriteLine("Книг с параметром {0} {1}, используйте другой параметр", s, Counter);
            }
            return z;
        }
        public Book Search (string s, int d, ref bool check) //поиск по целочисленным параметрам
        {
            check = false;
            int Counter = 0;
            Book z = new Book("");
            if (s == "Year")
            {
                foreach (var item in Books)
                {
                    if (item.Year == d)
                    {
                        z = item;
                        check = true;
                        Counter++;
                    }
                }
            }
            else if (s == "Number") //номер книги в списке
            {
                // Zero-based index. An out-of-range d throws instead of printing the not-found
                // message.
                z = Books[d];
                check = true;
            }
            else
            {
                Console.WriteLine("Неверные параметры поиска");
                Environment.Exit(0);
            }
            if (!check) //если книги, удовлетворяющие запрос не найдены, уведомляем об этом
            {
                Console.WriteLine("По данным параметрам ничего не найдено\n");
            }
            // Counter stays 0 for Number, so this warning only applies to Year.
            if (Counter > 1) //если есть более 1й книги, удовлетворяющий запрос, то уведомляем пользователя о том, что запрос является неуникальным
            {
                Console.WriteLine("Книг с параметром {0} {1}, используйте другой параметр", s, Counter);
            }
            return z;
        }
    }
}
