/// <summary>
/// The members of an item that the training reads: from its row of Resources/Data/TrainTask.txt
/// (the construct type, 0 move, 1 shop, 7 tip; its station and order there; the count that finishes
/// it; its tip) and its kind from the item table.
/// </summary>
public static class WupingTrainExtensions
{
	extension(Wuping wp)
	{
		public int getConstructTypeId()
		{
			return int.Parse(StageGameData.wupingRows[wp][2]);
		}

		public int construct_start_id => int.Parse(StageGameData.wupingRows[wp][3]);

		public int construct_order => int.Parse(StageGameData.wupingRows[wp][4]);

		public int fin_sum => int.Parse(StageGameData.wupingRows[wp][5]);

		public string tip => StageGameData.wupingRows[wp][6];

		public string Type => wp.Types;
	}
}
