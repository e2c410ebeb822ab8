/*
 * Builds a fixed default disc layout when a Layout_BlockType is constructed. It creates a table of
 * 44 file entries and two directory trees, one for the virtual package and one for binding units,
 * both of which refer to entries by File_ID. It also fills one interleave group and sets
 * single-layer information. File_IDs run from 0 to 45 without 23 and 25, and they are placed by
 * array slot, so the hard-coded slot numbers depend on the mapping made by the first loop. The
 * interleave group lists exactly the entries that are not flagged is_dir.
 */
using Solveza.AuthoringDBFile.Base;



namespace Solveza.AuthoringDBFile.LayoutBlock
{
/// <summary>
/// AuthoringDBデバイス構造体ファイル
/// Layout_Info用
/// </summary>
	public class Layout_BlockType
	{
		//Layout_BlockType
		public VolumeInfoType VolumeInfo;							//#1.1
		public File_entry_listType File_entry_list;					//#1.2
		public VirtualPackage_dir_struct_type VirtualPackage_dir_struct;//#1.3
		public BindingUnit_dir_struct_type BindingUnit_dir_struct;		//#1.4
		public Interleave_grouping_struct_type Interleave_grouping_struct;//#1.5
		/// <summary>
		/// The constructor assigns neither this field nor Progressive_PlayList, so both keep their
		/// default values.
		/// </summary>
		public Index_Title_Contents_type Index_Title_Contents;			//#1.6
		public Progressive_PlayList_type Progressive_PlayList;			//#1.7
		public Layer_Info_type Layer_Info;								//#1.8
		/// <summary>
		/// シリアライズ用途
		/// </summary>
		public Layout_BlockType()
		{
			//VolumeInfo
			VolumeInfo.UpdateFlag = true;
			// Volume_ID and most names below are fetched from KeyStore.値取得 by numeric key, so this
			// class fixes the structure but not the text.
			VolumeInfo.Volume_ID = KeyStore.値取得(57444);

			//File_entry_list
			File_entry_list = new File_entry_listType();
			// There are 44 slots: the loop below fills 40 of them, and four more are appended by
			// hand with File_IDs 42 to 45.
			File_entry_list.Files = new File_entry[44];
			File_entry_list.UpdateFlag = true;		        //ファイル構成初期化
			// idx is the array slot and advances only for kept IDs, so slot and File_ID stop
			// matching after the skipped 23 and 25.
			int idx = 0;
			// Walks IDs 0 to 41, skipping 23 and 25, to fill slots 0 to 39. Slots up to 22 equal
			// their ID, slot 23 holds ID 24, and from slot 24 on the ID is the slot plus 2 (slot
			// 39 holds 41). The slot numbers used below follow this mapping.
			for (int fileid = 0; fileid < 42; fileid++)
			{
				if (fileid == 23)
				{
					continue;
				}
				if (fileid == 25)
				{
					continue;
				}
				File_entry_list.Files[idx].File_ID = fileid;
				// Names start null. Every slot from 0 to 39 gets a Filename below, but
				// BindingUnitName is set only for slots 0, 22 and 23, so every other slot keeps
				// null.
				File_entry_list.Files[idx].Filename = null;
				File_entry_list.Files[idx].BindingUnitName = null;
				idx++;
			}
			// Slot 0 (File_ID 0) is the only entry given both a KeyStore filename and a KeyStore
			// binding-unit name. It is also the root that both directory trees expand from Dir_ID
			// 0.
			File_entry_list.Files[0].Filename	  =KeyStore.値取得(57470); File_entry_list.Files[0].BindingUnitName=KeyStore.値取得(57482); 
			File_entry_list.Files[0].is_dir		  =true;                   File_entry_list.Files[0].is_disc         =true;
			File_entry_list.Files[1].Filename	  =KeyStore.値取得(57494);
			File_entry_list.Files[1].is_dir	      =true; 				   File_entry_list.Files[1].is_disc         =true;
			// Slots flagged is_disc but not is_dir (2, 3, 12, 14, 16, 17 and 28 onward) are
			// exactly the File_IDs later listed in Interleave_grouping_struct.
			File_entry_list.Files[2].Filename	  =KeyStore.値取得(57506);
			File_entry_list.Files[2].is_disc      =true;
			File_entry_list.Files[3].Filename     =KeyStore.値取得(57530);
			File_entry_list.Files[3].is_disc      =true;
			File_entry_list.Files[4].Filename     =KeyStore.値取得(57566);
			File_entry_list.Files[4].is_dir       =true;				   File_entry_list.Files[4].is_disc         =true;
			File_entry_list.Files[5].Filename     =KeyStore.値取得(57586);
			File_entry_list.Files[5].is_dir       =true;				   File_entry_list.Files[5].is_disc         =true;
			File_entry_list.Files[6].Filename     =KeyStore.値取得(57604);
			File_entry_list.Files[6].is_dir       =true;				   File_entry_list.Files[6].is_disc         =true;
			File_entry_list.Files[7].Filename     =KeyStore.値取得(57620);
			File_entry_list.Files[7].is_dir       =true;				   File_entry_list.Files[7].is_disc         =true;
			File_entry_list.Files[8].Filename     =KeyStore.値取得(57638);
			File_entry_list.Files[8].is_dir       =true;				   File_entry_list.Files[8].is_disc         =true;
			File_entry_list.Files[9].Filename     =KeyStore.値取得(57650);
			File_entry_list.Files[9].is_dir       =true;				   File_entry_list.Files[9].is_disc         =true;
			File_entry_list.Files[10].Filename    =KeyStore.値取得(57662);
			File_entry_list.Files[10].is_dir      =true;				   File_entry_list.Files[10].is_disc        =true;
			File_entry_list.Files[11].Filename    =KeyStore.値取得(57672);
			File_entry_list.Files[11].is_dir      =true;				   File_entry_list.Files[11].is_disc        =true;
			File_entry_list.Files[12].Filename    =KeyStore.値取得(57698);
			File_entry_list.Files[12].is_disc     =true;
			File_entry_list.Files[13].Filename    =KeyStore.値取得(57716);
			File_entry_list.Files[13].is_dir      =true;				   File_entry_list.Files[13].is_disc        =true;
			File_entry_list.Files[14].Filename    =KeyStore.値取得(57732);
			File_entry_list.Files[14].is_disc     =true;
			File_entry_list.Files[15].Filename    =KeyStore.値取得(57750);
			File_entry_list.Files[15].is_dir      =true;				   File_entry_list.Files[15].is_disc        =true;
			File_entry_list.Files[16].Filename    =KeyStore.値取得(57766);
			File_entry_list.Files[16].is_disc     =true;
			File_entry_list.Files[17].Filename    =KeyStore.値取得(57790);
			File_entry_list.Files[17].is_disc     =true;
			File_entry_list.Files[18].Filename    =KeyStore.値取得(57826);
			File_entry_list.Files[18].is_dir      =true;				   File_entry_list.Files[18].is_disc        =true;
			File_entry_list.Files[19].Filename    =KeyStore.値取得(57846);
			File_entry_list.Files[19].is_dir      =true;				   File_entry_list.Files[19].is_disc        =true;
			File_entry_list.Files[20].Filename    =KeyStore.値取得(57864);
			File_entry_list.Files[20].is_dir      =true;				   File_entry_list.Files[20].is_disc        =true;
			File_entry_list.Files[21].Filename    =KeyStore.値取得(57876);
			File_entry_list.Files[21].is_dir      =true;				   File_entry_list.Files[21].is_disc        =true;

			// Slots 22 and 23 hold File_IDs 22 and 24. They are directories with empty rather than
			// null names and no is_disc flag. These are the two IDs used only by
			// BindingUnit_dir_struct and never by VirtualPackage_dir_struct.
			File_entry_list.Files[22].Filename    ="";                     File_entry_list.Files[22].BindingUnitName=""; 
			File_entry_list.Files[22].is_dir      =true;
			File_entry_list.Files[23].Filename    ="";                     File_entry_list.Files[23].BindingUnitName=""; 
			File_entry_list.Files[23].is_dir      =true;
			// Slots 24 to 27 hold the directory File_IDs 26 to 29, which VirtualPackage_dir_struct
			// nests as 0 > 26 > 27 and 0 > 28 > 29.
			File_entry_list.Files[24].Filename    ="";                     File_entry_list.Files[24].Filename       =KeyStore.値取得(57886);
			File_entry_list.Files[24].is_dir      =true;				   File_entry_list.Files[24].is_disc        =true;
			File_entry_list.Files[25].Filename    =KeyStore.値取得(57898);
			File_entry_list.Files[25].is_dir      =true;				   File_entry_list.Files[25].is_disc        =true;
			File_entry_list.Files[26].Filename    =KeyStore.値取得(57920);
			File_entry_list.Files[26].is_dir      =true;				   File_entry_list.Files[26].is_disc        =true;
			File_entry_list.Files[27].Filename    =KeyStore.値取得(57934);
			File_entry_list.Files[27].is_dir      =true;				   File_entry_list.Files[27].is_disc        =true;

			// Slots 28 to 39 hold the plain files with File_IDs 30 to 41. They are children of
			// directories 26 and 27 in the virtual-package tree.
			File_entry_list.Files[28].Filename    =KeyStore.値取得(57950);
			File_entry_list.Files[28].is_disc     =true;
			File_entry_list.Files[29].Filename    =KeyStore.値取得(57982);
			File_entry_list.Files[29].is_disc     =true;
			File_entry_list.Files[30].Filename    =KeyStore.値取得(58014);
			File_entry_list.Files[30].is_disc     =true;
			File_entry_list.Files[31].Filename    =KeyStore.値取得(58060);
			File_entry_list.Files[31].is_disc     =true;
			File_entry_list.Files[32].Filename    =KeyStore.値取得(58106);
			File_entry_list.Files[32].is_disc     =true;
			File_entry_list.Files[33].Filename    =KeyStore.値取得(58146);
			File_entry_list.Files[33].is_disc     =true;
			File_entry_list.Files[34].Filename    =KeyStore.値取得(58186);
			File_entry_list.Files[34].is_disc     =true;

			File_entry_list.Files[35].Filename    =KeyStore.値取得(58210);
			File_entry_list.Files[35].is_disc     =true;
			File_entry_list.Files[36].Filename    =KeyStore.値取得(58234);
			File_entry_list.Files[36].is_disc     =true;
			File_entry_list.Files[37].Filename    =KeyStore.値取得(58258);
			File_entry_list.Files[37].is_disc     =true;
			File_entry_list.Files[38].Filename    =KeyStore.値取得(58282); 
			File_entry_list.Files[38].is_disc     =true;
			File_entry_list.Files[39].Filename    =KeyStore.値取得(58316);
			File_entry_list.Files[39].is_disc     =true;

			// These last four slots lie outside the loop, so File_ID is set by hand. Slot 40 gets
			// 42, and so on up to slot 43 with 45, continuing the slot-plus-2 rule.
			File_entry_list.Files[40].File_ID = 42;
			File_entry_list.Files[40].Filename = KeyStore.値取得(58350);
			File_entry_list.Files[40].is_disc = true;

			File_entry_list.Files[41].File_ID = 43;
			File_entry_list.Files[41].Filename = KeyStore.値取得(58386);
			File_entry_list.Files[41].is_disc = true;

			File_entry_list.Files[42].File_ID = 44;
			File_entry_list.Files[42].Filename = KeyStore.値取得(58422);
			File_entry_list.Files[42].is_disc = true;

			File_entry_list.Files[43].File_ID = 45;
			File_entry_list.Files[43].Filename = KeyStore.値取得(58442);
			File_entry_list.Files[43].is_disc = true;

			//VirtualPackage_dir_struct
			VirtualPackage_dir_struct.UpdateFlag = true;
			// One record per tree node, held by slot. Children lists refer to Dir_ID, not to the
			// slot, so lookups must match on Dir_ID.
			VirtualPackage_dir_struct.Dirs = new Dir_entry[42];
			for (int dirid = 0; dirid < 42; dirid ++)
			{
				VirtualPackage_dir_struct.Dirs[dirid].Dir_ID = dirid;
				// Slots below 24 take their own number as Dir_ID. From slot 24 on, the ID is the
				// slot plus 4 (slot 24 gets 28, slot 41 gets 45). Slots 22 and 23 are moved to 26
				// and 27 further down, so IDs 22 to 25 end up unused in this tree.
				if (dirid >= 24)
				{
					VirtualPackage_dir_struct.Dirs[dirid].Dir_ID = dirid + 4;
				}
			}
			// Each DirE lists the File_IDs directly under that directory in the order written;
			// records without a DirE list no children. Dir 0 holds the directories 1, 11, 26 and
			// 28.
			VirtualPackage_dir_struct.Dirs[0].DirE = new DirEntryArray();
			VirtualPackage_dir_struct.Dirs[0].DirE.DirID = new int[4];
			VirtualPackage_dir_struct.Dirs[0].DirE.DirID[0] = 1;
			VirtualPackage_dir_struct.Dirs[0].DirE.DirID[1] = 11;
			VirtualPackage_dir_struct.Dirs[0].DirE.DirID[2] = 26;
			VirtualPackage_dir_struct.Dirs[0].DirE.DirID[3] = 28;

			VirtualPackage_dir_struct.Dirs[1].DirE = new DirEntryArray();
			VirtualPackage_dir_struct.Dirs[1].DirE.DirID = new int[10];
			VirtualPackage_dir_struct.Dirs[1].DirE.DirID[0] = 2;
			VirtualPackage_dir_struct.Dirs[1].DirE.DirID[1] = 3;
			VirtualPackage_dir_struct.Dirs[1].DirE.DirID[2] = 4;
			VirtualPackage_dir_struct.Dirs[1].DirE.DirID[3] = 5;
			VirtualPackage_dir_struct.Dirs[1].DirE.DirID[4] = 6;
			VirtualPackage_dir_struct.Dirs[1].DirE.DirID[5] = 7;
			VirtualPackage_dir_struct.Dirs[1].DirE.DirID[6] = 8;
			VirtualPackage_dir_struct.Dirs[1].DirE.DirID[7] = 9;
			VirtualPackage_dir_struct.Dirs[1].DirE.DirID[8] = 10;
			VirtualPackage_dir_struct.Dirs[1].DirE.DirID[9] = 15;

			// Dirs 11, 13 and 15 are addressed by a slot equal to their Dir_ID, because they lie
			// below 22.
			VirtualPackage_dir_struct.Dirs[11].DirE = new DirEntryArray();
			VirtualPackage_dir_struct.Dirs[11].DirE.DirID = new int[2];
			VirtualPackage_dir_struct.Dirs[11].DirE.DirID[0] = 13;
			VirtualPackage_dir_struct.Dirs[11].DirE.DirID[1] = 12;

			VirtualPackage_dir_struct.Dirs[13].DirE = new DirEntryArray();
			VirtualPackage_dir_struct.Dirs[13].DirE.DirID = new int[1];
			VirtualPackage_dir_struct.Dirs[13].DirE.DirID[0] = 14;

			VirtualPackage_dir_struct.Dirs[15].DirE = new DirEntryArray();
			VirtualPackage_dir_struct.Dirs[15].DirE.DirID = new int[6];
			VirtualPackage_dir_struct.Dirs[15].DirE.DirID[0] = 16;
			VirtualPackage_dir_struct.Dirs[15].DirE.DirID[1] = 17;
			VirtualPackage_dir_struct.Dirs[15].DirE.DirID[2] = 18;
			VirtualPackage_dir_struct.Dirs[15].DirE.DirID[3] = 19;
			VirtualPackage_dir_struct.Dirs[15].DirE.DirID[4] = 20;
			VirtualPackage_dir_struct.Dirs[15].DirE.DirID[5] = 21;

			// Slots 22 and 23 replace the loop's Dir_IDs 22 and 23 with 26 and 27. Dir 26 lists 27
			// and the even IDs 30 to 44, and dir 27 lists the odd IDs 31 to 45, so each of files
			// 30 to 45 sits under exactly one of them.
			VirtualPackage_dir_struct.Dirs[22].Dir_ID = 26;
			VirtualPackage_dir_struct.Dirs[22].DirE = new DirEntryArray();
			VirtualPackage_dir_struct.Dirs[22].DirE.DirID = new int[9];
			VirtualPackage_dir_struct.Dirs[22].DirE.DirID[0] = 27;
			VirtualPackage_dir_struct.Dirs[22].DirE.DirID[1] = 30;
			VirtualPackage_dir_struct.Dirs[22].DirE.DirID[2] = 32;
			VirtualPackage_dir_struct.Dirs[22].DirE.DirID[3] = 34;
			VirtualPackage_dir_struct.Dirs[22].DirE.DirID[4] = 36;
			VirtualPackage_dir_struct.Dirs[22].DirE.DirID[5] = 38;
			VirtualPackage_dir_struct.Dirs[22].DirE.DirID[6] = 40;
			VirtualPackage_dir_struct.Dirs[22].DirE.DirID[7] = 42;
			VirtualPackage_dir_struct.Dirs[22].DirE.DirID[8] = 44;

			VirtualPackage_dir_struct.Dirs[23].Dir_ID = 27;
			VirtualPackage_dir_struct.Dirs[23].DirE = new DirEntryArray();
			VirtualPackage_dir_struct.Dirs[23].DirE.DirID = new int[8];
			VirtualPackage_dir_struct.Dirs[23].DirE.DirID[0] = 31;
			VirtualPackage_dir_struct.Dirs[23].DirE.DirID[1] = 33;
			VirtualPackage_dir_struct.Dirs[23].DirE.DirID[2] = 35;
			VirtualPackage_dir_struct.Dirs[23].DirE.DirID[3] = 37;
			VirtualPackage_dir_struct.Dirs[23].DirE.DirID[4] = 39;
			VirtualPackage_dir_struct.Dirs[23].DirE.DirID[5] = 41;
			VirtualPackage_dir_struct.Dirs[23].DirE.DirID[6] = 43;
			VirtualPackage_dir_struct.Dirs[23].DirE.DirID[7] = 45;

			VirtualPackage_dir_struct.Dirs[24].Dir_ID = 28;
			VirtualPackage_dir_struct.Dirs[24].DirE = new DirEntryArray();
			VirtualPackage_dir_struct.Dirs[24].DirE.DirID = new int[1];
			VirtualPackage_dir_struct.Dirs[24].DirE.DirID[0] = 29;

			//BindingUnit_dir_struct
			BindingUnit_dir_struct.Dirs = new Dir_entry[3];
			// A separate three-node chain over the binding-unit entries: dir 0 lists 22, dir 22
			// lists 24, and dir 24 lists nothing. This matches the empty-named slots 22 and 23 of
			// the file list.
			BindingUnit_dir_struct.Dirs[0].Dir_ID = 0;
			BindingUnit_dir_struct.Dirs[0].DirE = new DirEntryArray();
			BindingUnit_dir_struct.Dirs[0].DirE.DirID = new int[1];
			BindingUnit_dir_struct.Dirs[0].DirE.DirID[0] = 22;

			BindingUnit_dir_struct.Dirs[1].Dir_ID = 22;
			BindingUnit_dir_struct.Dirs[1].DirE = new DirEntryArray();
			BindingUnit_dir_struct.Dirs[1].DirE.DirID = new int[1];
			BindingUnit_dir_struct.Dirs[1].DirE.DirID[0] = 24;

			BindingUnit_dir_struct.Dirs[2].Dir_ID = 24;

			//Interleave_grouping_struct
			Interleave_grouping_struct.UpdateFlag = true;
			Interleave_grouping_struct.Sequence_unit.Group_ID = 0;
			// Only one Sequence_unit, with Group_ID 0, is filled. Its length of 22 equals the
			// number of IDs written below, and i counts them, so adding an ID without growing this
			// array throws IndexOutOfRangeException.
			Interleave_grouping_struct.Sequence_unit.FileID = new int[22];
			int i = 0;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 2;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 3;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 12;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 14;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 16;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 17;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 30;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 31;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 32;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 33;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 34;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 35;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 36;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 37;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 38;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 39;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 40;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 41;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 42;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 43;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 44;
			Interleave_grouping_struct.Sequence_unit.FileID[i++] = 45;

			//Layer_Info_type
			Layer_Info.UpdateFlag = true;					//層情報初期化
			// This literal exceeds the int range, so Layer_max_size must be a 64-bit type for the
			// assignment to compile.
			Layer_Info.Layer_max_size = 25025314816;
			Layer_Info.number_of_layer = 1;
			Layer_Info.DiscType = 1;
		}
	}
}
