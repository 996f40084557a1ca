namespace MyLib
{
    /// <summary>
    /// Numbers handed to a board, each in its slot: 6 a gold rate (x10), 7 tickets.
    /// </summary>
    public class MyData
    {
        public int[] datas = new int[8];

        public void WriteData(int index, int value)
        {
            datas[index] = value;
        }
    }
}
