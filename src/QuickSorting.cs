/*
 * Sorts an int array in place into ascending order with recursive Hoare quicksort; first and last
 * are inclusive indices that must lie inside the array.
 */
namespace iDBFShow
{
    class QuickSorting
    {
        /// <summary>
        /// Быстрая сортировка по методу Хоара
        /// </summary>
        /// <param name="arr">Исходный массив</param>
        /// <param name="first">Первый индекс массива</param>
        /// <param name="last">Последний индекс массива</param>

        public static void sorting(int[] arr, long first, long last)
        {
            // The middle element is the pivot: for {3,1,2} with first 0 and last 2 it is 1, and
            // one swap gives {1,3,2} with a=1 and b=0, leaving only indices 1 to 2 to sort.
            int node = arr[(last - first) / 2 + first];
            int temp;
            long a = first;
            long b = last;
            while (a <= b)
            {
                while (arr[a] < node && a <= last) a++;
                while (arr[b] > node && b >= first) b--;
                if (a <= b)
                {
                    temp = arr[a];
                    arr[a] = arr[b];
                    arr[b] = temp;
                    a++;
                    b--;
                }
            }
            if (b > first) sorting(arr, first, b); // рекурсия для сортировки левой части
            if (a < last) sorting(arr, a, last); // рекурсия для сортировки правой части
        }
    }
}
