/*
 * Builds a fixed in-memory bank of twenty quiz levels, each with ten four-choice questions about
 * railway ticketing and travel, and keeps each level's locked or unlocked flag in Unity
 * PlayerPrefs. Load calls makePuzzle first, which replaces puzzleLevels with a new array, and only
 * then copies the stored lock flags onto the new levels. Save and Delete loop over the same
 * indexes with keys made of "PuzzleLevelLock" plus the level index, and both flush PlayerPrefs at
 * once. Both act on the current array, so they only affect level keys once Load has built it.
 * makePuzzle writes levels 0–15 by hand and fills levels 16–19 with questions taken from earlier
 * levels through two index tables.
 */
using UnityEngine;

/// <summary>
/// Because this is a MonoBehaviour, it has to sit on a GameObject. Any array assigned to the public
/// puzzleLevels field from outside, in the Inspector or by other code, is thrown away when Load
/// runs makePuzzle.
/// </summary>
public class PuzzleDatabase : MonoBehaviour
{
	// the array of PuzzleLevel
	public	PuzzleLevel[]	puzzleLevels;

	// the count of the puzzle level array
	public int puzzleLevelsCount 
	{
		// Every loop over levels in this class, including the ones in Load, Save, Delete and
		// makePuzzle, takes its bound from this property. Its value therefore decides which
		// PlayerPrefs keys exist, and after makePuzzle it is 20.
		get 
		{
			if( puzzleLevels != null )
			{
				return puzzleLevels.Length;
			}
			
			// A null array counts as zero levels. Save and Delete called before any array exists
			// then skip their loops and only call PlayerPrefs.Save.
			return 0;
		}
	}


	/// <summary>
	/// Load saved data
	/// </summary>
	public void Load ()
	{
		// make puzzle data
		makePuzzle();

		// unlock first puzzle
		puzzleLevels[0].isLocked = false;

		// load puzzle level lock state
		for(int i = 1; i < puzzleLevelsCount; ++i)
		{
			// The key is the prefix followed by the index, so the fourth level uses
			// "PuzzleLevelLock3". When a key is missing, GetInt returns the default of 1. On a
			// fresh install, or after Delete, every level except the first therefore starts
			// locked.
			int isLocked = PlayerPrefs.GetInt("PuzzleLevelLock" + i.ToString(), 1);
			// Any stored value above zero means locked, and zero or a negative value unlocks the
			// level. The loop starts at 1, so a stored value for level 0 is never read and the
			// first level stays unlocked whatever was saved.
			puzzleLevels[i].isLocked = isLocked > 0;
		}
	}

	/// <summary>
	/// save the record data
	/// </summary>
	public void Save ()
	{
		// Level 0 is written here too, even though Load never reads its key back.
		for(int i = 0; i < puzzleLevelsCount; ++i)
		{
			// The stored encoding is 1 for locked and 0 for unlocked, which matches the isLocked >
			// 0 test in Load. A Save followed by a Load therefore restores the same flags for
			// levels 1 and up. For example, an unlocked level 5 is stored as "PuzzleLevelLock5" =
			// 0 and read back as isLocked false.
			int isLocked = 1;
			
			if( puzzleLevels[i].isLocked == false )
			{
				isLocked = 0;
			}
			
			// SetInt overwrites any earlier value under the same key. After Load this writes
			// twenty keys, PuzzleLevelLock0 through PuzzleLevelLock19.
			PlayerPrefs.SetInt("PuzzleLevelLock" + i.ToString(), isLocked);
		}

		// PlayerPrefs.Save writes the pending values to storage now rather than waiting for the
		// application to quit, so the flags survive an abnormal exit after this call.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Delete all saved data
	/// </summary>
	public void Delete ()
	{
		// This removes exactly the keys Save would write for the current array length. Keys for
		// indexes past the end of the array, if any exist, are left in place. A null array removes
		// nothing.
		for(int i = 0; i < puzzleLevelsCount; ++i)
		{
			// Only the stored keys are removed. The isLocked flags on the levels in memory stay as
			// they are, so a Save without a new Load writes them back. A Load after Delete gives
			// the fresh-install state: level 0 unlocked and the rest locked.
			PlayerPrefs.DeleteKey("PuzzleLevelLock" + i.ToString());
		}

		// This flush makes the deletions take effect in storage right away, the same as in Save.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Rebuilds the whole bank from scratch on every call in four steps: a new twenty-slot array,
	/// the same settings on every level, blank puzzles, then hand-written content for levels 0–15
	/// and reused questions for levels 16–19. Lock flags set on the previous array are lost. That
	/// is why Load applies the saved flags only after this call.
	/// </summary>
	private void makePuzzle()
	{
		// This size fixes puzzleLevelsCount. It also sets the range of lock keys that Load, Save
		// and Delete use, and the last index the remix loop at the end fills (19).
		puzzleLevels = new PuzzleLevel[20];
		for(int i = 0; i < puzzleLevelsCount; i++)
		{
			// Each level gets a new PuzzleLevel object. isLocked is not set here; Load sets it
			// afterwards.
			puzzleLevels[i] = new PuzzleLevel();
			// Ten slots per level. The hand-written blocks below assign indexes 0 to 9, and the
			// remix loop writes into the same ten slots for levels 16–19.
			puzzleLevels[i].puzzles = new Puzzle[10];
			// 只按答对算
			puzzleLevels[i].passLevelPuzzlesCount = 8;
			puzzleLevels[i].timeout = 120f;
			// This test count equals the ten slots created above, so the pass count of 8 set just
			// before it means eight out of ten.
			puzzleLevels[i].testPuzzlesCount = 10;

			// The bound comes from PuzzleLevel.puzzlesCount, not from the literal 10 used to size
			// the array.
			for(int j=0;j<puzzleLevels[i].puzzlesCount;j++)
			{
				// In levels 0–15 every field set in this loop is overwritten by the hand-written
				// blocks below, and for levels 16–19 these Puzzle objects are replaced by the
				// remix loop. The blanks therefore only show where a block leaves a field unset.
				puzzleLevels[i].puzzles[j] = new Puzzle();
				puzzleLevels[i].puzzles[j].hintString = string.Empty;
				puzzleLevels[i].puzzles[j].questionString = string.Empty;
				// Four answer slots per puzzle. Every correctAnswer below is an index from 0 to 3
				// into this array.
				puzzleLevels[i].puzzles[j].answers = new string[4];
				
				// Bounded by Puzzle.answersCount rather than the literal 4. Each slot starts as an
				// empty string, not null.
				for(int k=0;k<puzzleLevels[i].puzzles[j].answersCount;k++)
				{
					puzzleLevels[i].puzzles[j].answers[k] = string.Empty;
				}
			}
		}

		//第一关的题目
		puzzleLevels[0].puzzles[0].questionString = "儿童票的身高规定是";
		// Each question block sets questionString, then the four answers in slot order, then
		// correctAnswer as a zero-based slot index, then hintString. In this block the question
		// line sits above.
		puzzleLevels[0].puzzles[0].answers[0] = "1.0-1.2米";
		puzzleLevels[0].puzzles[0].answers[1] = "1.2-1.5米";
		puzzleLevels[0].puzzles[0].answers[2] = "1.3-1.6米";
		puzzleLevels[0].puzzles[0].answers[3] = "1.5-1.6米";
		// Index 1 selects answers[1], "1.2-1.5米". The hint below repeats that range, so the answer
		// slot, the index and the hint must change together.
		puzzleLevels[0].puzzles[0].correctAnswer = 1;
		// The hint includes a \r\n pair, so its line break is part of the data rather than
		// computed.
		puzzleLevels[0].puzzles[0].hintString = "儿童票售予身高\r\n1.2-1.5米的儿童";
		
		puzzleLevels[0].puzzles[1].questionString = "铁路托运行李最大重量是";
		puzzleLevels[0].puzzles[1].answers[0] = "10千克";
		puzzleLevels[0].puzzles[1].answers[1] = "20千克";
		puzzleLevels[0].puzzles[1].answers[2] = "50千克";
		puzzleLevels[0].puzzles[1].answers[3] = "80千克";
		// Index 2 points at answers[2], "50千克", the same figure given in the hint.
		puzzleLevels[0].puzzles[1].correctAnswer = 2;
		puzzleLevels[0].puzzles[1].hintString = "铁路可托运最大至\r\n50千克行李";

		puzzleLevels[0].puzzles[2].questionString = "互联网购买学生票时不需要";
		puzzleLevels[0].puzzles[2].answers[0] = "有效身份证信息";
		puzzleLevels[0].puzzles[2].answers[1] = "学生所在学校信息";
		puzzleLevels[0].puzzles[2].answers[2] = "优惠乘车区间";
		puzzleLevels[0].puzzles[2].answers[3] = "微博帐号";
		// For a question phrased as "not needed", the index points at the odd option out. Here
		// that is slot 3, "微博帐号".
		puzzleLevels[0].puzzles[2].correctAnswer = 3;
		puzzleLevels[0].puzzles[2].hintString = "购买学生票需要提供\r\n优惠乘车区间信息";

		puzzleLevels[0].puzzles[3].questionString = "哪些证件无法办理临时身份证";
		puzzleLevels[0].puzzles[3].answers[0] = "所在地公安机关的户籍证明";
		puzzleLevels[0].puzzles[3].answers[1] = "所在旅馆证明";
		puzzleLevels[0].puzzles[3].answers[2] = "外籍旅客当地使领馆出具的证明";
		puzzleLevels[0].puzzles[3].answers[3] = "学生旅客所在学校的证明";
		puzzleLevels[0].puzzles[3].correctAnswer = 1;
		puzzleLevels[0].puzzles[3].hintString = "凭所在旅馆证明\r\n无法办理临时身份证";

		puzzleLevels[0].puzzles[4].questionString = "学生票年乘车次数限几次单程";
		puzzleLevels[0].puzzles[4].answers[0] = "六次";
		puzzleLevels[0].puzzles[4].answers[1] = "三次";
		puzzleLevels[0].puzzles[4].answers[2] = "五次";
		puzzleLevels[0].puzzles[4].answers[3] = "四次";
		// The options are not in numeric order (六, 三, 五, 四), so the index follows the slot, not
		// the value. Slot 3 holds "四次", which is the answer the hint states.
		puzzleLevels[0].puzzles[4].correctAnswer = 3;
		puzzleLevels[0].puzzles[4].hintString = "学生票一年内可用四次单程";

		puzzleLevels[0].puzzles[5].questionString = "12306购票网站用户可办理";
		puzzleLevels[0].puzzles[5].answers[0] = "网络购票";
		puzzleLevels[0].puzzles[5].answers[1] = "网络改签";
		puzzleLevels[0].puzzles[5].answers[2] = "网络退票";
		puzzleLevels[0].puzzles[5].answers[3] = "以上全是";
		// Several questions put an "all of the above" option in slot 3 and mark index 3.
		// Reordering those answers means updating the index as well.
		puzzleLevels[0].puzzles[5].correctAnswer = 3;
		puzzleLevels[0].puzzles[5].hintString = "12306网站可办理\r\n购票，改签，退票";

		puzzleLevels[0].puzzles[6].questionString = "网络购票可去哪里取报销凭证";
		puzzleLevels[0].puzzles[6].answers[0] = "车站售票窗口";
		puzzleLevels[0].puzzles[6].answers[1] = "开车前到铁路客票代售点";
		puzzleLevels[0].puzzles[6].answers[2] = "自动售票机前换取";
		puzzleLevels[0].puzzles[6].answers[3] = "以上全是";
		puzzleLevels[0].puzzles[6].correctAnswer = 3;
		puzzleLevels[0].puzzles[6].hintString = "网络购票报销凭证\r\n可通过多渠道领取";

		puzzleLevels[0].puzzles[7].questionString = "铁路客户服务中心电话是";
		puzzleLevels[0].puzzles[7].answers[0] = "12580";
		puzzleLevels[0].puzzles[7].answers[1] = "12306";
		puzzleLevels[0].puzzles[7].answers[2] = "10080";
		puzzleLevels[0].puzzles[7].answers[3] = "12345";
		puzzleLevels[0].puzzles[7].correctAnswer = 1;
		puzzleLevels[0].puzzles[7].hintString = "铁路客户服务中心电话\r\n12306";

		puzzleLevels[0].puzzles[8].questionString = "电话订票系统什么时间开始";
		puzzleLevels[0].puzzles[8].answers[0] = "7:00-23:00";
		puzzleLevels[0].puzzles[8].answers[1] = "8:00-12:00";
		puzzleLevels[0].puzzles[8].answers[2] = "8:00-19:00";
		puzzleLevels[0].puzzles[8].answers[3] = "9:00-17:00";
		// Index 0 is valid and selects the first slot, here "7:00-23:00".
		puzzleLevels[0].puzzles[8].correctAnswer = 0;
		puzzleLevels[0].puzzles[8].hintString = "电话订票可在\r\n7:00-23:00间进行";

		puzzleLevels[0].puzzles[9].questionString = "电话订票能购买哪些车票";
		puzzleLevels[0].puzzles[9].answers[0] = "全价票";
		puzzleLevels[0].puzzles[9].answers[1] = "儿童票";
		puzzleLevels[0].puzzles[9].answers[2] = "学生票";
		puzzleLevels[0].puzzles[9].answers[3] = "以上全是";
		puzzleLevels[0].puzzles[9].correctAnswer = 3;
		puzzleLevels[0].puzzles[9].hintString = "电话订票可购买多类车票";
		

		//第二关的题目
		puzzleLevels[1].puzzles[0].questionString = "中国铁路客户服务中心网站是";
		puzzleLevels[1].puzzles[0].answers[0] = "www.baidu.com.cn";
		puzzleLevels[1].puzzles[0].answers[1] = "www.12306.cn";
		puzzleLevels[1].puzzles[0].answers[2] = "www.sina.com.cn";
		puzzleLevels[1].puzzles[0].answers[3] = "www.train.com.cn";
		// Level 1 starts here and follows the same layout of ten blocks, slots 0–9. Its puzzles[7]
		// block is also copied into level 18 by the remix loop.
		puzzleLevels[1].puzzles[0].correctAnswer = 1;
		puzzleLevels[1].puzzles[0].hintString = "www.12306.cn是\r\n中国铁路客服中心网站";

		// Question text can hold several \r\n pairs too. This one is split over three lines inside
		// the string itself.
		puzzleLevels[1].puzzles[1].questionString = "在车票预售期内且有剩余车票\r\n的情况下，以下哪个是旅客\r\n不能自行选择的？";
		puzzleLevels[1].puzzles[1].answers[0] = "乘车日期";
		puzzleLevels[1].puzzles[1].answers[1] = "车次";
		puzzleLevels[1].puzzles[1].answers[2] = "座位";
		puzzleLevels[1].puzzles[1].answers[3] = "席别";
		puzzleLevels[1].puzzles[1].correctAnswer = 2;
		puzzleLevels[1].puzzles[1].hintString = "购票时,旅客不能\r\n自行选择座位";

		puzzleLevels[1].puzzles[2].questionString = "一张有效身份证件能购买\r\n同一乘车日期同一车次几张车票？";
		puzzleLevels[1].puzzles[2].answers[0] = "1张";
		puzzleLevels[1].puzzles[2].answers[1] = "2张";
		puzzleLevels[1].puzzles[2].answers[2] = "3张";
		puzzleLevels[1].puzzles[2].answers[3] = "3张";
		puzzleLevels[1].puzzles[2].correctAnswer = 0;
		puzzleLevels[1].puzzles[2].hintString = "一张有效身份证件能购买1张\r\n同一乘车日期同一车次车票";

		puzzleLevels[1].puzzles[3].questionString = "在A城市车站购买B城市\r\n车站发车的动车票称为";
		puzzleLevels[1].puzzles[3].answers[0] = "联程票";
		puzzleLevels[1].puzzles[3].answers[1] = "往返票";
		puzzleLevels[1].puzzles[3].answers[2] = "异地票";
		puzzleLevels[1].puzzles[3].answers[3] = "特殊票";
		// These four options are almost the same as in level 5's puzzles[3] and level 7's
		// puzzles[8]. Those questions mark slot 1 and slot 0, while this one marks slot 2, "异地票".
		// Each index must be checked against its own question.
		puzzleLevels[1].puzzles[3].correctAnswer = 2;
		puzzleLevels[1].puzzles[3].hintString = "购买非所在城市发车车票\r\n被称为“异地票”";

		puzzleLevels[1].puzzles[4].questionString = "电话订票时，可以使用\r\n哪些身份证件";
		puzzleLevels[1].puzzles[4].answers[0] = "中华人民共和国居民身份证";
		puzzleLevels[1].puzzles[4].answers[1] = "港澳居民来往内地通行证";
		puzzleLevels[1].puzzles[4].answers[2] = "台湾居民来往大陆通行证";
		puzzleLevels[1].puzzles[4].answers[3] = "以上皆可";
		puzzleLevels[1].puzzles[4].correctAnswer = 3;
		puzzleLevels[1].puzzles[4].hintString = "旅客可根据自己身份\r\n使用不同证件购票";

		puzzleLevels[1].puzzles[5].questionString = "儿童身高超过多少，要买全票";
		puzzleLevels[1].puzzles[5].answers[0] = "1.5米";
		puzzleLevels[1].puzzles[5].answers[1] = "1.2米";
		puzzleLevels[1].puzzles[5].answers[2] = "1.3米";
		puzzleLevels[1].puzzles[5].answers[3] = "1米";
		puzzleLevels[1].puzzles[5].correctAnswer = 0;
		puzzleLevels[1].puzzles[5].hintString = "身高超过1.5米的儿童需买全票";

		puzzleLevels[1].puzzles[6].questionString = "哪个不是铁路部门发售的\r\n纸质车票类型";
		puzzleLevels[1].puzzles[6].answers[0] = "红色底纹的计算机软纸车票";
		puzzleLevels[1].puzzles[6].answers[1] = "浅蓝色底纹\r\n的计算机磁介质车票";
		puzzleLevels[1].puzzles[6].answers[2] = "由铁路站车工作人员手工填写\r\n规定格式的代用票";
		puzzleLevels[1].puzzles[6].answers[3] = "自己手写的票";
		puzzleLevels[1].puzzles[6].correctAnswer = 3;
		puzzleLevels[1].puzzles[6].hintString = "……";

		// This is the question the remix loop copies into level 18's last slot.
		puzzleLevels[1].puzzles[7].questionString = "列车内的验票工作\r\n由谁负责担任实施";
		puzzleLevels[1].puzzles[7].answers[0] = "列车员";
		puzzleLevels[1].puzzles[7].answers[1] = "乘警";
		puzzleLevels[1].puzzles[7].answers[2] = "列车值班员";
		puzzleLevels[1].puzzles[7].answers[3] = "列车长";
		// Index 3 selects the last slot, "列车长", which the hint repeats.
		puzzleLevels[1].puzzles[7].correctAnswer = 3;
		puzzleLevels[1].puzzles[7].hintString = "列车内的验票工作\r\n由列车长担任实施";

		puzzleLevels[1].puzzles[8].questionString = "以下哪些旅客或人员\r\n站车可以拒绝运输或\r\n责令其下车";
		puzzleLevels[1].puzzles[8].answers[0] = "烈性传染病患者";
		puzzleLevels[1].puzzles[8].answers[1] = "无票乘车而又拒绝补票的人";
		puzzleLevels[1].puzzles[8].answers[2] = "健康状况危及他人安全的旅客";
		puzzleLevels[1].puzzles[8].answers[3] = "以上全是";
		puzzleLevels[1].puzzles[8].correctAnswer = 3;
		puzzleLevels[1].puzzles[8].hintString = "……";

		puzzleLevels[1].puzzles[9].questionString = "儿童（含免费儿童）旅客\r\n免费携带品的重量是";
		puzzleLevels[1].puzzles[9].answers[0] = "10千克";
		puzzleLevels[1].puzzles[9].answers[1] = "20千克";
		puzzleLevels[1].puzzles[9].answers[2] = "30千克";
		puzzleLevels[1].puzzles[9].answers[3] = "40千克";
		puzzleLevels[1].puzzles[9].correctAnswer = 0;
		puzzleLevels[1].puzzles[9].hintString = "儿童旅客可免费携带\r\n10千克物品";


		//第三关的题目
		puzzleLevels[2].puzzles[0].questionString = "旅客乘车时\r\n哪种物品可以带入车内";
		// Level 2 begins. No entry in the remix tables that the loop reaches uses it as a source,
		// so edits here stay in level 2.
		puzzleLevels[2].puzzles[0].answers[0] = "有恶臭等异味的物品";
		puzzleLevels[2].puzzles[0].answers[1] = "承运人不能判明\r\n性质的化工产品";
		puzzleLevels[2].puzzles[0].answers[2] = "100毫升以下的冷烫精";
		puzzleLevels[2].puzzles[0].answers[3] = "固态有机氯农药";
		puzzleLevels[2].puzzles[0].correctAnswer = 2;
		puzzleLevels[2].puzzles[0].hintString = "100毫升以下的冷烫精可带入车内";

		puzzleLevels[2].puzzles[1].questionString = "在互联网购票后，以下\r\n哪些情况需要换取纸质车票";
		puzzleLevels[2].puzzles[1].answers[0] = "学生票";
		puzzleLevels[2].puzzles[1].answers[1] = "残疾人票";
		puzzleLevels[2].puzzles[1].answers[2] = "使用二代居民身份证\r\n复印件购票";
		puzzleLevels[2].puzzles[1].answers[3] = "以上全是";
		// Index 3 is again the "all of the above" option in slot 3. This block's hint is a general
		// encouragement and does not restate the answer.
		puzzleLevels[2].puzzles[1].correctAnswer = 3;
		puzzleLevels[2].puzzles[1].hintString = "请继续努力";

		puzzleLevels[2].puzzles[2].questionString = "办理临时身份证明所提供的\r\n有效身份证明信中\r\n应包含以下哪些信息";
		puzzleLevels[2].puzzles[2].answers[0] = "有效身份证件号码";
		puzzleLevels[2].puzzles[2].answers[1] = "QQ号码";
		puzzleLevels[2].puzzles[2].answers[2] = "手机号码";
		puzzleLevels[2].puzzles[2].answers[3] = "微博信息";
		puzzleLevels[2].puzzles[2].correctAnswer = 0;
		puzzleLevels[2].puzzles[2].hintString = "办理临时身份证需提供\r\n有效身份证件号码";

		puzzleLevels[2].puzzles[3].questionString = "以下哪种情况\r\n学生可以购买学生票";
		puzzleLevels[2].puzzles[3].answers[0] = "学生证优惠乘车区间更改\r\n但未加盖学校公章的";
		puzzleLevels[2].puzzles[3].answers[1] = "学生往返于学校与实习地点时";
		puzzleLevels[2].puzzles[3].answers[2] = "学校所在地有学生父或母\r\n其中一方时";
		// Answer strings can also hold \r\n pairs. This option is split over three lines.
		puzzleLevels[2].puzzles[3].answers[3] = "在优惠乘车区间之内\r\n且优惠乘车区间限于\r\n家庭至院校（实习地点）之间";
		puzzleLevels[2].puzzles[3].correctAnswer = 3;
		puzzleLevels[2].puzzles[3].hintString = "在优惠乘车区间之内且优惠乘车区间限于\r\n家庭至院校（实习地点）之间可购买学生票";
		
		puzzleLevels[2].puzzles[4].questionString = "学生父母都不在学校所在地\r\n并分两处居住时\r\n减价优待凭证如何登记";
		puzzleLevels[2].puzzles[4].answers[0] = "填写他人地址";
		puzzleLevels[2].puzzles[4].answers[1] = "无需登记地址";
		puzzleLevels[2].puzzles[4].answers[2] = "由学生选择一处并登记";
		puzzleLevels[2].puzzles[4].answers[3] = "填写网络地址";
		puzzleLevels[2].puzzles[4].correctAnswer = 2;
		puzzleLevels[2].puzzles[4].hintString = "学生父母都不在学校所在地\r\n并分两处居住时由学生\r\n选择一处登记减价优待凭证";

		puzzleLevels[2].puzzles[5].questionString = "在乘降所上车的学生\r\n在列车上购买学生票时\r\n谁在减价优待凭证栏盖公章";
		puzzleLevels[2].puzzles[5].answers[0] = "检票员";
		puzzleLevels[2].puzzles[5].answers[1] = "列车长";
		puzzleLevels[2].puzzles[5].answers[2] = "乘警";
		puzzleLevels[2].puzzles[5].answers[3] = "乘务员";
		puzzleLevels[2].puzzles[5].correctAnswer = 1;
		puzzleLevels[2].puzzles[5].hintString = "在乘降所上车的学生在列车上购买学生票时\r\n列车长在减价优待凭证栏盖公章";
		
		puzzleLevels[2].puzzles[6].questionString = "网络购票和电话订票的\r\n车票预售期是几天";
		puzzleLevels[2].puzzles[6].answers[0] = "20天";
		puzzleLevels[2].puzzles[6].answers[1] = "18天";
		puzzleLevels[2].puzzles[6].answers[2] = "16天";
		puzzleLevels[2].puzzles[6].answers[3] = "10天";
		puzzleLevels[2].puzzles[6].correctAnswer = 0;
		puzzleLevels[2].puzzles[6].hintString = "网络购票和电话订票的预售期是20天";

		puzzleLevels[2].puzzles[7].questionString = "车站售票窗口和铁路客票\r\n代售点的预售期为\r\n开车前几天";
		puzzleLevels[2].puzzles[7].answers[0] = "20天";
		puzzleLevels[2].puzzles[7].answers[1] = "30天";
		puzzleLevels[2].puzzles[7].answers[2] = "18天";
		puzzleLevels[2].puzzles[7].answers[3] = "10天";
		puzzleLevels[2].puzzles[7].correctAnswer = 2;
		puzzleLevels[2].puzzles[7].hintString = "车站售票窗口和铁路客票代售点\r\n的预售期为开车前18天";

		puzzleLevels[2].puzzles[8].questionString = "持通票的旅客在乘车途中\r\n有效期终了\r\n正确的是";
		puzzleLevels[2].puzzles[8].answers[0] = "自己修改有效期";
		puzzleLevels[2].puzzles[8].answers[1] = "补票";
		puzzleLevels[2].puzzles[8].answers[2] = "下车";
		puzzleLevels[2].puzzles[8].answers[3] = "第二项和第三项皆对";
		puzzleLevels[2].puzzles[8].correctAnswer = 3;
		puzzleLevels[2].puzzles[8].hintString = "通票在旅途中有效期终了时应补票或下车";
		
		puzzleLevels[2].puzzles[9].questionString = "旅客中途下车，并恢复旅行时\r\n应当在车票有效期内并先到\r\n车站办理什么手续";
		puzzleLevels[2].puzzles[9].answers[0] = "补票";
		puzzleLevels[2].puzzles[9].answers[1] = "改签";
		puzzleLevels[2].puzzles[9].answers[2] = "中转签证";
		puzzleLevels[2].puzzles[9].answers[3] = "退票";
		puzzleLevels[2].puzzles[9].correctAnswer = 2;
		puzzleLevels[2].puzzles[9].hintString = "中途下车并恢复旅行时应办中转签证";
		
		//第四关的题目
		puzzleLevels[3].puzzles[0].questionString = "在车票有效期内，以下哪\r\n一项是旅客改签时不可以更改的";
		// Level 3 begins. It is the source of the first nine questions of level 19, so edits here
		// also change that level.
		puzzleLevels[3].puzzles[0].answers[0] = "乘车日期";
		puzzleLevels[3].puzzles[0].answers[1] = "席别";
		puzzleLevels[3].puzzles[0].answers[2] = "座位";
		puzzleLevels[3].puzzles[0].answers[3] = "车次";
		puzzleLevels[3].puzzles[0].correctAnswer = 2;
		puzzleLevels[3].puzzles[0].hintString = "在车票有效期内乘车座位不可更改";

		// The same question, options and index (1, "48小时") appear again as level 6's puzzles[0].
		puzzleLevels[3].puzzles[1].questionString = "团体旅客改签不应晚于开车前几小时";
		puzzleLevels[3].puzzles[1].answers[0] = "72小时";
		puzzleLevels[3].puzzles[1].answers[1] = "48小时";
		puzzleLevels[3].puzzles[1].answers[2] = "24小时";
		puzzleLevels[3].puzzles[1].answers[3] = "12小时";
		puzzleLevels[3].puzzles[1].correctAnswer = 1;
		puzzleLevels[3].puzzles[1].hintString = "团体旅客改签不应晚于开车前48小时";

		puzzleLevels[3].puzzles[2].questionString = "一张车票可以办理几次改签";
		puzzleLevels[3].puzzles[2].answers[0] = "1次";
		puzzleLevels[3].puzzles[2].answers[1] = "2次";
		puzzleLevels[3].puzzles[2].answers[2] = "4次";
		puzzleLevels[3].puzzles[2].answers[3] = "不可改签";
		puzzleLevels[3].puzzles[2].correctAnswer = 0;
		puzzleLevels[3].puzzles[2].hintString = "一张车票可办理一次改签";
		

		puzzleLevels[3].puzzles[3].questionString = "旅客购买实名制票后丢失\r\n车票，办理补票时，\r\n以下哪些证件不需要提供";
		puzzleLevels[3].puzzles[3].answers[0] = "购票时所使用的有效身份证件原件";
		puzzleLevels[3].puzzles[3].answers[1] = "原车票乘车日期";
		puzzleLevels[3].puzzles[3].answers[2] = "购票地车站名称";
		puzzleLevels[3].puzzles[3].answers[3] = "车票席别";
		puzzleLevels[3].puzzles[3].correctAnswer = 3;
		puzzleLevels[3].puzzles[3].hintString = "丢失补票不需提供车票席别";
		
		puzzleLevels[3].puzzles[4].questionString = "在12306.cn网站购票时\r\n注册需要填写哪些信息";
		puzzleLevels[3].puzzles[4].answers[0] = "用户名";
		puzzleLevels[3].puzzles[4].answers[1] = "证件类型、证件号码";
		puzzleLevels[3].puzzles[4].answers[2] = "手机号码和电子邮件";
		puzzleLevels[3].puzzles[4].answers[3] = "以上全是";
		puzzleLevels[3].puzzles[4].correctAnswer = 3;
		puzzleLevels[3].puzzles[4].hintString = "请继续努力";

		puzzleLevels[3].puzzles[5].questionString = "在12306.cn网站学生注册时\r\n以下哪些信息不需要填写";
		puzzleLevels[3].puzzles[5].answers[0] = "学校所在省份";
		puzzleLevels[3].puzzles[5].answers[1] = "学号、学制";
		puzzleLevels[3].puzzles[5].answers[2] = "班级";
		puzzleLevels[3].puzzles[5].answers[3] = "优惠区间信息";
		puzzleLevels[3].puzzles[5].correctAnswer = 2;
		puzzleLevels[3].puzzles[5].hintString = "在12306.cn网站学生注册时\r\n不需提供班级信息";

		puzzleLevels[3].puzzles[6].questionString = "在12306.cn网站注册时\r\n有效证件有";
		puzzleLevels[3].puzzles[6].answers[0] = "中华人民共和国居民身份证";
		puzzleLevels[3].puzzles[6].answers[1] = "港澳居民来往内地通行证";
		puzzleLevels[3].puzzles[6].answers[2] = "台湾居民来往大陆通行证";
		puzzleLevels[3].puzzles[6].answers[3] = "以上全是";
		puzzleLevels[3].puzzles[6].correctAnswer = 3;
		puzzleLevels[3].puzzles[6].hintString = "12306.cn可用\r\n台湾居民来往大陆通行证注册";
		
		puzzleLevels[3].puzzles[7].questionString = "登陆12306.cn网站密码\r\n多次输入不正确\r\n多久可以重新登陆";
		puzzleLevels[3].puzzles[7].answers[0] = "20分钟";
		puzzleLevels[3].puzzles[7].answers[1] = "1小时";
		puzzleLevels[3].puzzles[7].answers[2] = "30分钟";
		puzzleLevels[3].puzzles[7].answers[3] = "2小时";
		puzzleLevels[3].puzzles[7].correctAnswer = 0;
		puzzleLevels[3].puzzles[7].hintString = "12306.cn密码多次输入不正确\r\n20分钟后可重新登陆";

		puzzleLevels[3].puzzles[8].questionString = "中国铁路的高速列车动车组叫什么名字";
		puzzleLevels[3].puzzles[8].answers[0] = "高铁";
		puzzleLevels[3].puzzles[8].answers[1] = "动车组";
		puzzleLevels[3].puzzles[8].answers[2] = "和谐号";
		puzzleLevels[3].puzzles[8].answers[3] = "幸福号";
		// Here "和谐号" sits in slot 2, so the index is 2. Level 7's puzzles[6] asks the same thing
		// with it in slot 3 and index 3.
		puzzleLevels[3].puzzles[8].correctAnswer = 2;
		puzzleLevels[3].puzzles[8].hintString = "中国铁路高速列车动车组叫\r\n“和谐号”";
		
		puzzleLevels[3].puzzles[9].questionString = "在12306.cn购票网站，一天内\r\n连续几次输入错误密码\r\n会被锁定";
		puzzleLevels[3].puzzles[9].answers[0] = "3次";
		puzzleLevels[3].puzzles[9].answers[1] = "5次";
		puzzleLevels[3].puzzles[9].answers[2] = "不会被锁定";
		puzzleLevels[3].puzzles[9].answers[3] = "1次";
		puzzleLevels[3].puzzles[9].correctAnswer = 0;
		puzzleLevels[3].puzzles[9].hintString = "12306.cn密码输入3次不正确\r\n会被锁定";
		
		//第五关的题目
		puzzleLevels[4].puzzles[0].questionString = "支付后不知道\r\n网络购票是否成功怎么办";
		// Level 4 begins. The remix loop copies nine of its questions, every slot except 7, into
		// level 16. Edits in this block therefore show up in both levels.
		puzzleLevels[4].puzzles[0].answers[0] = "到售票窗口确定是否成功";
		puzzleLevels[4].puzzles[0].answers[1] = "在“我的12306”订单查询中查询";
		puzzleLevels[4].puzzles[0].answers[2] = "通过12306的短信或电子邮件";
		puzzleLevels[4].puzzles[0].answers[3] = "以上皆可";
		puzzleLevels[4].puzzles[0].correctAnswer = 3;
		puzzleLevels[4].puzzles[0].hintString = "可通过多种渠道确认\r\n网络购票是否成功";

		puzzleLevels[4].puzzles[1].questionString = "行李从运到日起\r\n包裹从发出通知日起\r\n承运人免费保管几天";
		puzzleLevels[4].puzzles[1].answers[0] = "3天";
		puzzleLevels[4].puzzles[1].answers[1] = "一周";
		puzzleLevels[4].puzzles[1].answers[2] = "10天";
		puzzleLevels[4].puzzles[1].answers[3] = "2天";
		puzzleLevels[4].puzzles[1].correctAnswer = 0;
		puzzleLevels[4].puzzles[1].hintString = "承运人免费保管行李3天";

		puzzleLevels[4].puzzles[2].questionString = "购买学生票时\r\n收取客票销售服务费";
		// "0元" is in slot 0, so correctAnswer is 0 just below.
		puzzleLevels[4].puzzles[2].answers[0] = "0元";
		puzzleLevels[4].puzzles[2].answers[1] = "5元";
		puzzleLevels[4].puzzles[2].answers[2] = "50元";
		puzzleLevels[4].puzzles[2].answers[3] = "60元";
		puzzleLevels[4].puzzles[2].correctAnswer = 0;
		puzzleLevels[4].puzzles[2].hintString = "学生票不收取销售服务费";

		puzzleLevels[4].puzzles[3].questionString = "购买挂失补票的旅客需要\r\n在多久之内办理新车票手续";
		puzzleLevels[4].puzzles[3].answers[0] = "24小时";
		puzzleLevels[4].puzzles[3].answers[1] = "18小时";
		puzzleLevels[4].puzzles[3].answers[2] = "48小时";
		puzzleLevels[4].puzzles[3].answers[3] = "60小时";
		puzzleLevels[4].puzzles[3].correctAnswer = 0;
		puzzleLevels[4].puzzles[3].hintString = "挂失补票的旅客需要在\r\n24小时内办理新车票手续";

		puzzleLevels[4].puzzles[4].questionString = "在规定范围内，一般旅客\r\n可以免费携带多重的物品";
		puzzleLevels[4].puzzles[4].answers[0] = "20千克";
		puzzleLevels[4].puzzles[4].answers[1] = "30千克";
		puzzleLevels[4].puzzles[4].answers[2] = "40千克";
		puzzleLevels[4].puzzles[4].answers[3] = "50千克";
		puzzleLevels[4].puzzles[4].correctAnswer = 0;
		puzzleLevels[4].puzzles[4].hintString = "一般旅客可以免费携带20千克物品";

		puzzleLevels[4].puzzles[5].questionString = "以下哪些情况不需实名制";
		puzzleLevels[4].puzzles[5].answers[0] = "购买残疾人专用票";
		puzzleLevels[4].puzzles[5].answers[1] = "儿童票";
		puzzleLevels[4].puzzles[5].answers[2] = "学生票";
		puzzleLevels[4].puzzles[5].answers[3] = "高速铁路票";
		puzzleLevels[4].puzzles[5].correctAnswer = 1;
		puzzleLevels[4].puzzles[5].hintString = "儿童票购买不需实名";

		puzzleLevels[4].puzzles[6].questionString = "旅客乘车时，可以限量\r\n携带多少毫升的酒精上车";
		puzzleLevels[4].puzzles[6].answers[0] = "0毫升";
		puzzleLevels[4].puzzles[6].answers[1] = "100毫升";
		puzzleLevels[4].puzzles[6].answers[2] = "200毫升";
		puzzleLevels[4].puzzles[6].answers[3] = "600毫升";
		puzzleLevels[4].puzzles[6].correctAnswer = 1;
		puzzleLevels[4].puzzles[6].hintString = "旅客可以携带100毫升酒精上车";

		// This question block is repeated as level 8's puzzles[0], with the same options and index
		// 0.
		puzzleLevels[4].puzzles[7].questionString = "旅客乘坐列车可携带卷烟\r\n的最高限量为每人次多少条";
		puzzleLevels[4].puzzles[7].answers[0] = "40条";
		puzzleLevels[4].puzzles[7].answers[1] = "50条";
		puzzleLevels[4].puzzles[7].answers[2] = "60条";
		puzzleLevels[4].puzzles[7].answers[3] = "80条";
		puzzleLevels[4].puzzles[7].correctAnswer = 0;
		puzzleLevels[4].puzzles[7].hintString = "旅客最多可携带40条卷烟上车";

		puzzleLevels[4].puzzles[8].questionString = "网络购票可使用";
		puzzleLevels[4].puzzles[8].answers[0] = "支付宝";
		puzzleLevels[4].puzzles[8].answers[1] = "开通网银的银行卡";
		puzzleLevels[4].puzzles[8].answers[2] = "信用卡";
		puzzleLevels[4].puzzles[8].answers[3] = "以上皆可";
		puzzleLevels[4].puzzles[8].correctAnswer = 3;
		puzzleLevels[4].puzzles[8].hintString = "网络购票可通过多种方式支付";

		puzzleLevels[4].puzzles[9].questionString = "用工企业购买团体票\r\n不需要提供的材料是";
		puzzleLevels[4].puzzles[9].answers[0] = "营来执照副本，复印件";
		puzzleLevels[4].puzzles[9].answers[1] = "经办人二代身份证原件";
		puzzleLevels[4].puzzles[9].answers[2] = "乘车人的电话号码";
		puzzleLevels[4].puzzles[9].answers[3] = "加盖企业、法人印章的\r\n《订购务工团体票协议》";
		puzzleLevels[4].puzzles[9].correctAnswer = 2;
		puzzleLevels[4].puzzles[9].hintString = "用工企业购买团体票不需要提供\r\n乘车人的电话号码";
		
		
		//第六关的题目
		puzzleLevels[5].puzzles[0].questionString = "世界上第一条高速\r\n铁路全程多长？";
		// Level 5 begins. It supplies the first nine questions of level 17, every slot except 7.
		puzzleLevels[5].puzzles[0].answers[0] = "315公里";
		puzzleLevels[5].puzzles[0].answers[1] = "415公里";
		puzzleLevels[5].puzzles[0].answers[2] = "515公里";
		puzzleLevels[5].puzzles[0].answers[3] = "615公里";
		puzzleLevels[5].puzzles[0].correctAnswer = 2;
		puzzleLevels[5].puzzles[0].hintString = "世界上第一条高速\r\n铁路全程515公里";

		puzzleLevels[5].puzzles[1].questionString = "购买残疾人旅客专用\r\n票额的旅客进出站、乘车应\r\n出示证件，以下哪个不需要?";
		puzzleLevels[5].puzzles[1].answers[0] = "病例";
		puzzleLevels[5].puzzles[1].answers[1] = "残疾人证";
		puzzleLevels[5].puzzles[1].answers[2] = "残疾军人证";
		puzzleLevels[5].puzzles[1].answers[3] = "伤残人民警察证";
		puzzleLevels[5].puzzles[1].correctAnswer = 0;
		puzzleLevels[5].puzzles[1].hintString = "购买残疾人旅客专用\r\n票额的旅客进出站、乘车应\r\n出示证件无需病例";

		puzzleLevels[5].puzzles[2].questionString = "在铁路售票窗口购买实名制\r\n车票时，以下哪种情况不需要持乘车人\r\n有效身份证件原件或复印件购票？";
		puzzleLevels[5].puzzles[2].answers[0] = "外国人";
		puzzleLevels[5].puzzles[2].answers[1] = "免费乘车的儿童及持儿童票的儿童";
		puzzleLevels[5].puzzles[2].answers[2] = "老人";
		puzzleLevels[5].puzzles[2].answers[3] = "孕妇";
		puzzleLevels[5].puzzles[2].correctAnswer = 1;
		puzzleLevels[5].puzzles[2].hintString = "儿童没有身份证";

		puzzleLevels[5].puzzles[3].questionString = "从乘车站同时购买往\r\n程（从乘车站去往目的站）和返\r\n程（从目的站返回乘车站）车票称为？";
		puzzleLevels[5].puzzles[3].answers[0] = "联程票";
		puzzleLevels[5].puzzles[3].answers[1] = "往返票";
		puzzleLevels[5].puzzles[3].answers[2] = "异地票";
		puzzleLevels[5].puzzles[3].answers[3] = "通票";
		// Index 1 selects "往返票". The same option list is used in level 1's puzzles[3] with a
		// different index, so the two blocks cannot be copied into each other without changing
		// correctAnswer.
		puzzleLevels[5].puzzles[3].correctAnswer = 1;
		puzzleLevels[5].puzzles[3].hintString = "往程和返程同时买了顾名思义";

		puzzleLevels[5].puzzles[4].questionString = "测量儿童身高时，儿童实际身高以什么为准？";
		puzzleLevels[5].puzzles[4].answers[0] = "光脚站立";
		puzzleLevels[5].puzzles[4].answers[1] = "穿鞋站立";
		puzzleLevels[5].puzzles[4].answers[2] = "光脚坐着";
		puzzleLevels[5].puzzles[4].answers[3] = "穿鞋坐着";
		puzzleLevels[5].puzzles[4].correctAnswer = 0;
		puzzleLevels[5].puzzles[4].hintString = "测量身高以光脚为准";

		puzzleLevels[5].puzzles[5].questionString = "学生票乘车时间限下列正确的是?";
		puzzleLevels[5].puzzles[5].answers[0] = "每年的1月至7月";
		puzzleLevels[5].puzzles[5].answers[1] = "每年的10月至12月";
		puzzleLevels[5].puzzles[5].answers[2] = "每年的暑假6月1日至9月30日";
		puzzleLevels[5].puzzles[5].answers[3] = "全年";
		puzzleLevels[5].puzzles[5].correctAnswer = 2;
		puzzleLevels[5].puzzles[5].hintString = "暑假期间为学生票乘车时间";

		puzzleLevels[5].puzzles[6].questionString = "铁路车票的票面上主要有：\r\n票价、车次、乘车日期、有效期\r\n等内容。实名制车票票面\r\n还记载了旅客的什么信息？";
		puzzleLevels[5].puzzles[6].answers[0] = "电话号码";
		puzzleLevels[5].puzzles[6].answers[1] = "有效身份证件号码";
		puzzleLevels[5].puzzles[6].answers[2] = "家庭住址";
		puzzleLevels[5].puzzles[6].answers[3] = "出生日期";
		puzzleLevels[5].puzzles[6].correctAnswer = 1;
		puzzleLevels[5].puzzles[6].hintString = "实名制车票记载身份证号码";

		puzzleLevels[5].puzzles[7].questionString = "铁路调整票价时已售出的车票\r\n是否补收或退还票价差额？";
		puzzleLevels[5].puzzles[7].answers[0] = "是";
		puzzleLevels[5].puzzles[7].answers[1] = "否";
		puzzleLevels[5].puzzles[7].answers[2] = "只补收";
		puzzleLevels[5].puzzles[7].answers[3] = "只退还";
		puzzleLevels[5].puzzles[7].correctAnswer = 1;
		puzzleLevels[5].puzzles[7].hintString = "已出售的车票不补收或退还差额";

		puzzleLevels[5].puzzles[8].questionString = "旅客购买实名制票后丢\r\n失车票时，必须不晚于票面\r\n发站停止检票时间前的几分钟\r\n到车站售票窗口办理挂失补办手续？";
		puzzleLevels[5].puzzles[8].answers[0] = "10分";
		puzzleLevels[5].puzzles[8].answers[1] = "20分";
		puzzleLevels[5].puzzles[8].answers[2] = "30分";
		puzzleLevels[5].puzzles[8].answers[3] = "60分";
		puzzleLevels[5].puzzles[8].correctAnswer = 1;
		puzzleLevels[5].puzzles[8].hintString = "不晚于票面发站停止检票时间前的20分钟";

		puzzleLevels[5].puzzles[9].questionString = "旅客购票时,可以在哪些地方\r\n使用带银联标识的其他银行卡?";
		puzzleLevels[5].puzzles[9].answers[0] = "在火车站安装了银\r\n行POS机的售票窗口";
		puzzleLevels[5].puzzles[9].answers[1] = "在安装了银行读卡器\r\n和密码键盘的自动售票机";
		puzzleLevels[5].puzzles[9].answers[2] = "在中国铁路客户服务中心\r\n网站http://www.12306.cn购票";
		// This option names the others by letter (A, B, C), which map to slots 0, 1 and 2. The
		// slot order must stay as it is for the text to make sense.
		puzzleLevels[5].puzzles[9].answers[3] = "包括A、B、C";
		puzzleLevels[5].puzzles[9].correctAnswer = 3;
		puzzleLevels[5].puzzles[9].hintString = "可以在以上所有地方购票";

		//第七关的题目
		puzzleLevels[6].puzzles[0].questionString = "团体旅客改签不应晚于开车前几小时";
		// Level 6 begins. This block repeats level 3's puzzles[1], and index 1 again selects
		// "48小时".
		puzzleLevels[6].puzzles[0].answers[0] = "72小时";
		puzzleLevels[6].puzzles[0].answers[1] = "48小时";
		puzzleLevels[6].puzzles[0].answers[2] = "24小时";
		puzzleLevels[6].puzzles[0].answers[3] = "12小时";
		puzzleLevels[6].puzzles[0].correctAnswer = 1;
		puzzleLevels[6].puzzles[0].hintString = "团体旅客改签不应晚于开车前48小时";

		puzzleLevels[6].puzzles[1].questionString = "以下关于学生票的购买，哪些是正确的？";
		puzzleLevels[6].puzzles[1].answers[0] = "使用自己的学生证\r\n为他人购买学生票";
		puzzleLevels[6].puzzles[1].answers[1] = "学生票当年未使用，\r\n不可以留至下年使用";
		puzzleLevels[6].puzzles[1].answers[2] = "学生因休学、复学、转\r\n学、退学时，可以购买学生票";
		puzzleLevels[6].puzzles[1].answers[3] = "使用学生证可以购\r\n买到任何线路的车票";
		puzzleLevels[6].puzzles[1].correctAnswer = 1;
		puzzleLevels[6].puzzles[1].hintString = "学生票不可留至下年使用";

		puzzleLevels[6].puzzles[2].questionString = "车站售票窗口和\r\n铁路客票代售点的\r\n预售期为开车前几天？";
		puzzleLevels[6].puzzles[2].answers[0] = "30天";
		puzzleLevels[6].puzzles[2].answers[1] = "20天";
		puzzleLevels[6].puzzles[2].answers[2] = "18天";
		puzzleLevels[6].puzzles[2].answers[3] = "15天";
		puzzleLevels[6].puzzles[2].correctAnswer = 2;
		puzzleLevels[6].puzzles[2].hintString = "车站窗口预售期为开车前18天";

		puzzleLevels[6].puzzles[3].questionString = "使用二代居民身份证\r\n在互联网购票并直接\r\n检票乘车后，以下正确说法是？";
		puzzleLevels[6].puzzles[3].answers[0] = "换取的纸质车票可以重复乘车";
		puzzleLevels[6].puzzles[3].answers[1] = "纸质车票仅作报销凭证";
		puzzleLevels[6].puzzles[3].answers[2] = "可以退票";
		puzzleLevels[6].puzzles[3].answers[3] = "可以转售";
		puzzleLevels[6].puzzles[3].correctAnswer = 1;
		puzzleLevels[6].puzzles[3].hintString = "乘车后纸质车票不可退票或重复乘车";

		puzzleLevels[6].puzzles[4].questionString = "在12306购票网站,\r\n同一时刻一个账号可以\r\n有几笔未完成订单？";
		puzzleLevels[6].puzzles[4].answers[0] = "只能有一笔未完成订单";
		puzzleLevels[6].puzzles[4].answers[1] = "可以有两笔未完成订单";
		puzzleLevels[6].puzzles[4].answers[2] = "可以有五笔未完成订单";
		puzzleLevels[6].puzzles[4].answers[3] = "没有数量限制";
		puzzleLevels[6].puzzles[4].correctAnswer = 0;
		puzzleLevels[6].puzzles[4].hintString = "同一时刻一个账号\r\n只能有一笔未完成订单";

		puzzleLevels[6].puzzles[5].questionString = "网络购票，如何在自动\r\n售票机换取纸质车票?";
		puzzleLevels[6].puzzles[5].answers[0] = "输入身份证号码就可以";
		puzzleLevels[6].puzzles[5].answers[1] = "持乘车人的二代\r\n居民身份证原件";
		puzzleLevels[6].puzzles[5].answers[2] = "持乘车人的身份证复印件";
		puzzleLevels[6].puzzles[5].answers[3] = "输入购票订单号";
		puzzleLevels[6].puzzles[5].correctAnswer = 1;
		puzzleLevels[6].puzzles[5].hintString = "需持乘车人的二代\r\n居民身份证原件\r\n在自动售票机取票";

		puzzleLevels[6].puzzles[6].questionString = "以下说法正确的是？";
		puzzleLevels[6].puzzles[6].answers[0] = "为方便旅客的旅行生\r\n活，可以携带20只初生雏。";
		puzzleLevels[6].puzzles[6].answers[1] = "在12306网站上，不可以购买儿童票";
		puzzleLevels[6].puzzles[6].answers[2] = "在A城市车站购买\r\nB城市车站发车的\r\n动车票称联程票";
		puzzleLevels[6].puzzles[6].answers[3] = "网络购票后在窗口改\r\n签，差额可使用现金";
		puzzleLevels[6].puzzles[6].correctAnswer = 0;
		puzzleLevels[6].puzzles[6].hintString = "旅客可限量携带20只初生雏";

		// This is the question the remix loop copies into level 19's last slot.
		puzzleLevels[6].puzzles[7].questionString = "网络购买可以使用\r\n的支付方式有哪些？";
		puzzleLevels[6].puzzles[7].answers[0] = "支付宝";
		puzzleLevels[6].puzzles[7].answers[1] = "开通网上银行\r\n的银行卡";
		puzzleLevels[6].puzzles[7].answers[2] = "信用卡";
		puzzleLevels[6].puzzles[7].answers[3] = "以上都是";
		puzzleLevels[6].puzzles[7].correctAnswer = 3;
		puzzleLevels[6].puzzles[7].hintString = "上述支付方式都可以网络购票";

		puzzleLevels[6].puzzles[8].questionString = "以下正确保管学生\r\n火车票优惠卡的行为是";
		puzzleLevels[6].puzzles[8].answers[0] = "和其它有磁性的东西放在一起";
		puzzleLevels[6].puzzles[8].answers[1] = "放到水里";
		puzzleLevels[6].puzzles[8].answers[2] = "寒暑假前到学校\r\n指定地点进行检测";
		puzzleLevels[6].puzzles[8].answers[3] = "弯折";
		puzzleLevels[6].puzzles[8].correctAnswer = 2;
		puzzleLevels[6].puzzles[8].hintString = "学生火车票优惠卡\r\n可到指定地点检测";

		puzzleLevels[6].puzzles[9].questionString = "持动车组列车车票的\r\n旅客改乘当日其它\r\n动车组列车时不受\r\n开车后几小时限制？";
		puzzleLevels[6].puzzles[9].answers[0] = "3小时";
		puzzleLevels[6].puzzles[9].answers[1] = "4小时";
		puzzleLevels[6].puzzles[9].answers[2] = "2小时";
		puzzleLevels[6].puzzles[9].answers[3] = "1小时";
		puzzleLevels[6].puzzles[9].correctAnswer = 2;
		puzzleLevels[6].puzzles[9].hintString = "不受开车2小时限制";

		//第八关的题目
		puzzleLevels[7].puzzles[0].questionString = "普通旅客列车的列车\r\n车次开头英文缩写是什么？";
		// Level 7 begins. It supplies the first nine questions of level 18. This opening question
		// is repeated as level 9's puzzles[8].
		puzzleLevels[7].puzzles[0].answers[0] = "K";
		puzzleLevels[7].puzzles[0].answers[1] = "没有英文缩写";
		puzzleLevels[7].puzzles[0].answers[2] = "T";
		puzzleLevels[7].puzzles[0].answers[3] = "L";
		puzzleLevels[7].puzzles[0].correctAnswer = 1;
		puzzleLevels[7].puzzles[0].hintString = "普通旅客列车的列车\r\n车次开头没有英文缩写";

		puzzleLevels[7].puzzles[1].questionString = "以下选项没有记载在实名\r\n制火车票票面上选项是？";
		puzzleLevels[7].puzzles[1].answers[0] = "发车站拼音";
		puzzleLevels[7].puzzles[1].answers[1] = "售票站点";
		puzzleLevels[7].puzzles[1].answers[2] = "身份证地址";
		puzzleLevels[7].puzzles[1].answers[3] = "身份证号码";
		puzzleLevels[7].puzzles[1].correctAnswer = 2;
		puzzleLevels[7].puzzles[1].hintString = "票面上没有记载乘客住址";

		puzzleLevels[7].puzzles[2].questionString = "旅行购买挂失补后，\r\n乘车后到站前，由谁开\r\n具客运记录给旅客？";
		puzzleLevels[7].puzzles[2].answers[0] = "检票员";
		puzzleLevels[7].puzzles[2].answers[1] = "乘务员";
		puzzleLevels[7].puzzles[2].answers[2] = "列车长";
		puzzleLevels[7].puzzles[2].answers[3] = "乘警";
		puzzleLevels[7].puzzles[2].correctAnswer = 2;
		puzzleLevels[7].puzzles[2].hintString = "乘车后到站前由\r\n列车长开局客运记录";

		puzzleLevels[7].puzzles[3].questionString = "窗口购票需要提前\r\n准备好哪些材料？";
		puzzleLevels[7].puzzles[3].answers[0] = "一寸照片";
		puzzleLevels[7].puzzles[3].answers[1] = "乘车人有效的二代身份证原件";
		puzzleLevels[7].puzzles[3].answers[2] = "医保卡";
		puzzleLevels[7].puzzles[3].answers[3] = "银行卡";
		puzzleLevels[7].puzzles[3].correctAnswer = 1;
		puzzleLevels[7].puzzles[3].hintString = "提前准备好乘车人\r\n有效的二代身份证原件";

		puzzleLevels[7].puzzles[4].questionString = "旅客可以随身携带动物乘车吗？";
		puzzleLevels[7].puzzles[4].answers[0] = "可携带鸡、鸭等家禽";
		puzzleLevels[7].puzzles[4].answers[1] = "可携带小猫小狗";
		puzzleLevels[7].puzzles[4].answers[2] = "可携带兔子";
		puzzleLevels[7].puzzles[4].answers[3] = "不可以携带动物乘车";
		puzzleLevels[7].puzzles[4].correctAnswer = 3;
		puzzleLevels[7].puzzles[4].hintString = "旅客不可以携带动物乘车";

		puzzleLevels[7].puzzles[5].questionString = "成年人持儿童票乘车\r\n的被发现后，如何处理？";
		puzzleLevels[7].puzzles[5].answers[0] = "解释清楚就可以";
		puzzleLevels[7].puzzles[5].answers[1] = "视为票、证、人不一\r\n致，按无票处理";
		puzzleLevels[7].puzzles[5].answers[2] = "补还差额票价";
		puzzleLevels[7].puzzles[5].answers[3] = "退票并重新购买";
		puzzleLevels[7].puzzles[5].correctAnswer = 1;
		puzzleLevels[7].puzzles[5].hintString = "成年人持儿童票\r\n视为票、证、人不一致";

		puzzleLevels[7].puzzles[6].questionString = "中国铁路的高速列\r\n车动车组叫什么名字？";
		puzzleLevels[7].puzzles[6].answers[0] = "东方号";
		puzzleLevels[7].puzzles[6].answers[1] = "东风号";
		puzzleLevels[7].puzzles[6].answers[2] = "和平号";
		puzzleLevels[7].puzzles[6].answers[3] = "和谐号";
		// Index 3 selects "和谐号" in slot 3. Compare level 3's puzzles[8], where the same answer
		// sits in slot 2.
		puzzleLevels[7].puzzles[6].correctAnswer = 3;
		puzzleLevels[7].puzzles[6].hintString = "中国铁路的高速列\r\n车动车组叫和谐号";

		puzzleLevels[7].puzzles[7].questionString = "中国铁路的票务系统\r\n目前有几种为旅客\r\n服务的终端设备？";
		puzzleLevels[7].puzzles[7].answers[0] = "三种";
		puzzleLevels[7].puzzles[7].answers[1] = "四种";
		puzzleLevels[7].puzzles[7].answers[2] = "两种";
		puzzleLevels[7].puzzles[7].answers[3] = "五种";
		puzzleLevels[7].puzzles[7].correctAnswer = 1;
		puzzleLevels[7].puzzles[7].hintString = "中国铁路的票务系统\r\n目前有四种终端设备";

		puzzleLevels[7].puzzles[8].questionString = "乘车站到目的站没有\r\n直达需换乘的，在购买乘车\r\n站到换乘站车票同时购买换\r\n乘站到目的站车票的称为";
		puzzleLevels[7].puzzles[8].answers[0] = "联程票";
		puzzleLevels[7].puzzles[8].answers[1] = "异地票";
		puzzleLevels[7].puzzles[8].answers[2] = "往返票";
		puzzleLevels[7].puzzles[8].answers[3] = "通票";
		// Index 0 selects "联程票". It is the third question with this set of ticket-type options,
		// each with a different correct slot.
		puzzleLevels[7].puzzles[8].correctAnswer = 0;
		puzzleLevels[7].puzzles[8].hintString = "购买乘车站到换乘站\r\n同时购买换乘站到\r\n目的站的为联程票";

		puzzleLevels[7].puzzles[9].questionString = "旅客可以到哪里火车票？";
		puzzleLevels[7].puzzles[9].answers[0] = "铁路车站售票窗口";
		puzzleLevels[7].puzzles[9].answers[1] = "自动售票机";
		puzzleLevels[7].puzzles[9].answers[2] = "铁路客票代售点";
		// The letter prefix "D、" is literal text in the option, and "A、B、C" refers to slots 0 to 2
		// above it.
		puzzleLevels[7].puzzles[9].answers[3] = "D、包括A、B、C";
		puzzleLevels[7].puzzles[9].correctAnswer = 3;
		puzzleLevels[7].puzzles[9].hintString = "旅客可以在售票窗口、代售点\r\n和自动售票机购买火车票";

		//第九关的题目
		puzzleLevels[8].puzzles[0].questionString = "旅客乘坐列车可携带卷烟\r\n的最高限量为每人次多少条";
		// Level 8 begins with a copy of level 4's puzzles[7], with the same options and index 0.
		puzzleLevels[8].puzzles[0].answers[0] = "40条";
		puzzleLevels[8].puzzles[0].answers[1] = "50条";
		puzzleLevels[8].puzzles[0].answers[2] = "60条";
		puzzleLevels[8].puzzles[0].answers[3] = "80条";
		puzzleLevels[8].puzzles[0].correctAnswer = 0;
		puzzleLevels[8].puzzles[0].hintString = "旅客最多可携带40条卷烟上车";

		puzzleLevels[8].puzzles[1].questionString = "在乘降所上车的学生\r\n在列车上购买学生票时，\r\n是由谁在减价优待凭证\r\n相关栏内加盖名单？";
		puzzleLevels[8].puzzles[1].answers[0] = "检票员";
		puzzleLevels[8].puzzles[1].answers[1] = "列车长";
		puzzleLevels[8].puzzles[1].answers[2] = "乘务员";
		puzzleLevels[8].puzzles[1].answers[3] = "乘警";
		puzzleLevels[8].puzzles[1].correctAnswer = 1;
		puzzleLevels[8].puzzles[1].hintString = "列车上购买学生票\r\n由列车长在减价优待\r\n凭证加盖名单";

		puzzleLevels[8].puzzles[2].questionString = "原票使用银行卡购票\r\n（含在12306.cn网站购票），改签\r\n后，新票价高于原票价、\r\n需补收票价差额的，如何支付？";
		puzzleLevels[8].puzzles[2].answers[0] = "直接用现金补差价";
		puzzleLevels[8].puzzles[2].answers[1] = "用银行卡补差价";
		puzzleLevels[8].puzzles[2].answers[2] = "须使用银行卡支付新票全额票款";
		puzzleLevels[8].puzzles[2].answers[3] = "用现金支付新票全额票款";
		puzzleLevels[8].puzzles[2].correctAnswer = 2;
		puzzleLevels[8].puzzles[2].hintString = "银行卡购票后仍\r\n需用银行卡补差价";

		puzzleLevels[8].puzzles[3].questionString = "以下对自动取票机描述正确的是？";
		puzzleLevels[8].puzzles[3].answers[0] = "自动取票机也可以售票";
		puzzleLevels[8].puzzles[3].answers[1] = "自动取票机也可以改签";
		puzzleLevels[8].puzzles[3].answers[2] = "自动取票机也有检票的功能";
		puzzleLevels[8].puzzles[3].answers[3] = "自动取票机是针对互联网售出\r\n的已支付票款车票的取票设备";
		puzzleLevels[8].puzzles[3].correctAnswer = 3;
		puzzleLevels[8].puzzles[3].hintString = "自动取票机是取票设备";

		puzzleLevels[8].puzzles[4].questionString = "C字开头的列车车次号码在读音当中应读什么？";
		puzzleLevels[8].puzzles[4].answers[0] = "车";
		puzzleLevels[8].puzzles[4].answers[1] = "城";
		puzzleLevels[8].puzzles[4].answers[2] = "残";
		puzzleLevels[8].puzzles[4].answers[3] = "餐";
		puzzleLevels[8].puzzles[4].correctAnswer = 1;
		puzzleLevels[8].puzzles[4].hintString = "C开头列车车次号码读“城”";

		puzzleLevels[8].puzzles[5].questionString = "“京广铁路”是什么时候开始全线贯通？";
		puzzleLevels[8].puzzles[5].answers[0] = "2009年12月";
		puzzleLevels[8].puzzles[5].answers[1] = "2010年12月";
		puzzleLevels[8].puzzles[5].answers[2] = "2012年9月";
		puzzleLevels[8].puzzles[5].answers[3] = "2012年12月";
		puzzleLevels[8].puzzles[5].correctAnswer = 3;
		puzzleLevels[8].puzzles[5].hintString = "京广铁路2012年12月全线贯通";

		puzzleLevels[8].puzzles[6].questionString = "在12306.cn购票网站，输入\r\n证件号码后，提示无效怎么办?";
		puzzleLevels[8].puzzles[6].answers[0] = "重新办理身份证";
		puzzleLevels[8].puzzles[6].answers[1] = "使用半角输入证件号\r\n码的数字及大写字母";
		puzzleLevels[8].puzzles[6].answers[2] = "退出重新进入网站";
		puzzleLevels[8].puzzles[6].answers[3] = "使用别人的身份证号码";
		puzzleLevels[8].puzzles[6].correctAnswer = 1;
		puzzleLevels[8].puzzles[6].hintString = "输入证件号码使用半角输入法输入";

		// This is the question the remix loop copies into level 17's last slot.
		puzzleLevels[8].puzzles[7].questionString = "全国统一的铁路订票电话是多少?";
		puzzleLevels[8].puzzles[7].answers[0] = "95105105";
		puzzleLevels[8].puzzles[7].answers[1] = "12306";
		puzzleLevels[8].puzzles[7].answers[2] = "114";
		puzzleLevels[8].puzzles[7].answers[3] = "12580";
		puzzleLevels[8].puzzles[7].correctAnswer = 0;
		puzzleLevels[8].puzzles[7].hintString = "全国统一的铁路\r\n订票电话是95105105";

		puzzleLevels[8].puzzles[8].questionString = "中国的京广高速铁路全长多长？";
		puzzleLevels[8].puzzles[8].answers[0] = "3000公里";
		puzzleLevels[8].puzzles[8].answers[1] = "2298公里";
		puzzleLevels[8].puzzles[8].answers[2] = "2024公里";
		puzzleLevels[8].puzzles[8].answers[3] = "1024公里";
		puzzleLevels[8].puzzles[8].correctAnswer = 1;
		puzzleLevels[8].puzzles[8].hintString = "京广高速铁路全长2298公里";

		puzzleLevels[8].puzzles[9].questionString = "在高速列车动车组坐\r\n席号编排中，C、D代表什么？";
		puzzleLevels[8].puzzles[9].answers[0] = "过道席坐";
		puzzleLevels[8].puzzles[9].answers[1] = "商务座席坐";
		puzzleLevels[8].puzzles[9].answers[2] = "靠窗席坐";
		puzzleLevels[8].puzzles[9].answers[3] = "普通席坐";
		puzzleLevels[8].puzzles[9].correctAnswer = 0;
		puzzleLevels[8].puzzles[9].hintString = "动车席号C、D代表过道席坐";

		//第十关的题目
		puzzleLevels[9].puzzles[0].questionString = "网络购票多次未支付\r\n或取消订单，系统提示锁闭，\r\n以下不正确的操作是？";
		// Level 9 begins. This question block is repeated as level 14's puzzles[2], with the same
		// options and index 2.
		puzzleLevels[9].puzzles[0].answers[0] = "第二天再尝试购票";
		puzzleLevels[9].puzzles[0].answers[1] = "换一个用户名购票";
		puzzleLevels[9].puzzles[0].answers[2] = "删除帐号";
		puzzleLevels[9].puzzles[0].answers[3] = "使用其他证件重新注册后购买";
		puzzleLevels[9].puzzles[0].correctAnswer = 2;
		puzzleLevels[9].puzzles[0].hintString = "网络购票户名被锁闭不可删除账号";

		puzzleLevels[9].puzzles[1].questionString = "以下哪个服务台是北京\r\n西站的爱心服务台?";
		puzzleLevels[9].puzzles[1].answers[0] = "素萍服务组";
		puzzleLevels[9].puzzles[1].answers[1] = "036高铁爱心服务组";
		puzzleLevels[9].puzzles[1].answers[2] = "润秋服务组";
		puzzleLevels[9].puzzles[1].answers[3] = "高铁玫瑰365服务组";
		puzzleLevels[9].puzzles[1].correctAnswer = 1;
		puzzleLevels[9].puzzles[1].hintString = "北京西站036高铁爱心服务组";

		puzzleLevels[9].puzzles[2].questionString = "我国动车组有几种编组？";
		puzzleLevels[9].puzzles[2].answers[0] = "一种";
		puzzleLevels[9].puzzles[2].answers[1] = "两种";
		puzzleLevels[9].puzzles[2].answers[2] = "三种";
		puzzleLevels[9].puzzles[2].answers[3] = "四种";
		puzzleLevels[9].puzzles[2].correctAnswer = 1;
		puzzleLevels[9].puzzles[2].hintString = "我国动车组有两种编组？";

		puzzleLevels[9].puzzles[3].questionString = "以下描述正确的是？";
		puzzleLevels[9].puzzles[3].answers[0] = "普通纸质车票可以在\r\n12306网站办理网络改签";
		puzzleLevels[9].puzzles[3].answers[1] = "网络购票后到车站\r\n窗口办理改签，补还差\r\n价额可以用现金补还";
		puzzleLevels[9].puzzles[3].answers[2] = "网络购票每次只能提交一个订单";
		puzzleLevels[9].puzzles[3].answers[3] = "12306网站可以同时登陆多个账号";
		puzzleLevels[9].puzzles[3].correctAnswer = 2;
		puzzleLevels[9].puzzles[3].hintString = "网络购票每次只能提交一个订单";

		puzzleLevels[9].puzzles[4].questionString = "使用二代居民身份证在互联\r\n网购票并直接检票乘车后，\r\n应在几日之内到铁路\r\n售票窗口获取报销凭证？";
		puzzleLevels[9].puzzles[4].answers[0] = "不晚于自车票所载\r\n乘车日期之日起15日";
		puzzleLevels[9].puzzles[4].answers[1] = "不晚于自车票所载\r\n乘车日期之日起20日";
		puzzleLevels[9].puzzles[4].answers[2] = "不晚于自车票所载\r\n乘车日期之日起31日";
		puzzleLevels[9].puzzles[4].answers[3] = "不晚于自车票所载\r\n乘车日期之日起45日";
		puzzleLevels[9].puzzles[4].correctAnswer = 2;
		puzzleLevels[9].puzzles[4].hintString = "刷证进站不晚于\r\n乘车日期31日内到\r\n售票窗口获取报销凭证";

		puzzleLevels[9].puzzles[5].questionString = "持半价票的旅客，车站是如何检票的？";
		puzzleLevels[9].puzzles[5].answers[0] = "持本人有效身份证就可以检票";
		puzzleLevels[9].puzzles[5].answers[1] = "持车票就可以";
		puzzleLevels[9].puzzles[5].answers[2] = "车站和公安人员核对相应证件";
		puzzleLevels[9].puzzles[5].answers[3] = "无需检票";
		puzzleLevels[9].puzzles[5].correctAnswer = 2;
		puzzleLevels[9].puzzles[5].hintString = "持半价票检票时须核对相应证件";

		puzzleLevels[9].puzzles[6].questionString = "改签车票时，原车票\r\n已托运行李的，应在\r\n背面注明的字样是？";
		puzzleLevels[9].puzzles[6].answers[0] = "原票已托运行李，并加盖站名戳";
		puzzleLevels[9].puzzles[6].answers[1] = "已阅";
		puzzleLevels[9].puzzles[6].answers[2] = "始发改签";
		puzzleLevels[9].puzzles[6].answers[3] = "托运改签";
		puzzleLevels[9].puzzles[6].correctAnswer = 0;
		puzzleLevels[9].puzzles[6].hintString = "原车票已托运行李，改签\r\n车票应在背面注明原票\r\n已托运行李，并加盖站名戳";

		// This is the question the remix loop copies into level 16's last slot, after the nine
		// from level 4.
		puzzleLevels[9].puzzles[7].questionString = "贵阳站580服务台的谐音是？";
		puzzleLevels[9].puzzles[7].answers[0] = "我爱您";
		puzzleLevels[9].puzzles[7].answers[1] = "我想您";
		puzzleLevels[9].puzzles[7].answers[2] = "我来吧";
		puzzleLevels[9].puzzles[7].answers[3] = "我帮您";
		puzzleLevels[9].puzzles[7].correctAnswer = 3;
		puzzleLevels[9].puzzles[7].hintString = "580服务台的谐音我帮您";

		// This block repeats level 7's puzzles[0], with the same options and index 1.
		puzzleLevels[9].puzzles[8].questionString = "普通旅客列车的列车\r\n车次开头英文缩写是什么？";
		puzzleLevels[9].puzzles[8].answers[0] = "K";
		puzzleLevels[9].puzzles[8].answers[1] = "没有英文缩写";
		puzzleLevels[9].puzzles[8].answers[2] = "T";
		puzzleLevels[9].puzzles[8].answers[3] = "L";
		puzzleLevels[9].puzzles[8].correctAnswer = 1;
		puzzleLevels[9].puzzles[8].hintString = "普通旅客列车的列车\r\n车次开头没有英文缩写";

		puzzleLevels[9].puzzles[9].questionString = "在高速列车动车组坐\r\n席号编排中,2+1座椅用\r\n哪些字母来表示？";
		puzzleLevels[9].puzzles[9].answers[0] = "A、B和F";
		puzzleLevels[9].puzzles[9].answers[1] = "A、B和D";
		puzzleLevels[9].puzzles[9].answers[2] = "A、B和C";
		puzzleLevels[9].puzzles[9].answers[3] = "A、C和F";
		puzzleLevels[9].puzzles[9].correctAnswer = 0;
		puzzleLevels[9].puzzles[9].hintString = "动车组2+1座椅用A、B和F表示";

		//第十一关的题目
		puzzleLevels[10].puzzles[0].questionString = "办理乘车身份证明，\r\n需携带几寸照片？";
		// Level 10 begins. Levels 10 to 15 are not used as sources by the remix loop as it runs
		// here.
		puzzleLevels[10].puzzles[0].answers[0] = "一寸";
		puzzleLevels[10].puzzles[0].answers[1] = "二寸";
		puzzleLevels[10].puzzles[0].answers[2] = "三寸";
		puzzleLevels[10].puzzles[0].answers[3] = "四寸";
		puzzleLevels[10].puzzles[0].correctAnswer = 0;
		puzzleLevels[10].puzzles[0].hintString = "办理乘车身份证明，\r\n需携带1寸照片？";

		puzzleLevels[10].puzzles[1].questionString = "网络购票的旅客已经\r\n换取纸质车票或者\r\n在开车前2小时内的\r\n可以去哪里办理改签？";
		puzzleLevels[10].puzzles[1].answers[0] = "在自助售票机办理改签";
		puzzleLevels[10].puzzles[1].answers[1] = "任意售票窗口办理改签";
		puzzleLevels[10].puzzles[1].answers[2] = "在车站到安装有银行POS机的售票窗口办理";
		puzzleLevels[10].puzzles[1].answers[3] = "在任意代售点办理改签";
		puzzleLevels[10].puzzles[1].correctAnswer = 1;
		puzzleLevels[10].puzzles[1].hintString = "网络购票的旅客已经\r\n换取纸质车票或者\r\n在开车前2小时内的\r\n可以去任意售票窗口\r\n办理改签办理改签";

		puzzleLevels[10].puzzles[2].questionString = "成年人可以免费携带\r\n多少名免费乘车的儿童？";
		puzzleLevels[10].puzzles[2].answers[0] = "1名";
		puzzleLevels[10].puzzles[2].answers[1] = "2名";
		puzzleLevels[10].puzzles[2].answers[2] = "3名";
		puzzleLevels[10].puzzles[2].answers[3] = "无限制";
		puzzleLevels[10].puzzles[2].correctAnswer = 0;
		puzzleLevels[10].puzzles[2].hintString = "成年人可以免费携带\r\n一名免费乘车的儿童";

		puzzleLevels[10].puzzles[3].questionString = "关于电话订票是否\r\n收取5元服务费，\r\n正确的一项是？";
		puzzleLevels[10].puzzles[3].answers[0] = "在车站售票窗口取本地乘车站车票时，不收取任何服务费";
		puzzleLevels[10].puzzles[3].answers[1] = "取其他乘车地车站车票时，不收取异地售票手续费";
		puzzleLevels[10].puzzles[3].answers[2] = "在铁路客票代售点窗口取车票时，不收取任何服务费";
		puzzleLevels[10].puzzles[3].answers[3] = "取学生票时，收取手续费";
		puzzleLevels[10].puzzles[3].correctAnswer = 0;
		puzzleLevels[10].puzzles[3].hintString = "在车站售票窗口取本\r\n地乘车站车票时，不\r\n收取任何服务费";

		puzzleLevels[10].puzzles[4].questionString = "以下并不是在动车组\r\n的车厢两端安装的\r\n设备选项是";
		puzzleLevels[10].puzzles[4].answers[0] = "电视";
		puzzleLevels[10].puzzles[4].answers[1] = "广播系统";
		puzzleLevels[10].puzzles[4].answers[2] = "电源插座";
		puzzleLevels[10].puzzles[4].answers[3] = "信息显示屏";
		puzzleLevels[10].puzzles[4].correctAnswer = 2;
		puzzleLevels[10].puzzles[4].hintString = "电源插座不是在动车\r\n组的车厢两端安装的\r\n设备";

		puzzleLevels[10].puzzles[5].questionString = "国际铁路联盟的英文\r\n缩写是什么？";
		puzzleLevels[10].puzzles[5].answers[0] = "UIC";
		puzzleLevels[10].puzzles[5].answers[1] = "MTR";
		puzzleLevels[10].puzzles[5].answers[2] = "CRH";
		puzzleLevels[10].puzzles[5].answers[3] = "WTO";
		puzzleLevels[10].puzzles[5].correctAnswer = 0;
		puzzleLevels[10].puzzles[5].hintString = "国际铁路联盟的英文\r\n缩写是UIC";

		puzzleLevels[10].puzzles[6].questionString = "“小白鹭”指的是哪个\r\n城市的爱心服务台？";
		puzzleLevels[10].puzzles[6].answers[0] = "厦门";
		puzzleLevels[10].puzzles[6].answers[1] = "杭州";
		puzzleLevels[10].puzzles[6].answers[2] = "北京";
		puzzleLevels[10].puzzles[6].answers[3] = "南宁";
		puzzleLevels[10].puzzles[6].correctAnswer = 0;
		puzzleLevels[10].puzzles[6].hintString = "“小白鹭”是厦门的\r\n爱心服务台";
		
		puzzleLevels[10].puzzles[7].questionString = "动车组旅客列车席座\r\n排号是从哪里开始\r\n按顺序编排？";
		puzzleLevels[10].puzzles[7].answers[0] = "从车厢二位端";
		puzzleLevels[10].puzzles[7].answers[1] = "从车厢一位端";
		puzzleLevels[10].puzzles[7].answers[2] = "从车厢中间开始编排";
		puzzleLevels[10].puzzles[7].answers[3] = "随机排序";
		puzzleLevels[10].puzzles[7].correctAnswer = 1;
		puzzleLevels[10].puzzles[7].hintString = "动车组旅客列车席座\r\n排号是从车厢一位\r\n端开始按顺序编排";

		puzzleLevels[10].puzzles[8].questionString = "在规定范围内，免费\r\n携带的物品体积\r\n要求正确的是？";
		puzzleLevels[10].puzzles[8].answers[0] = "每件物品的长、\r\n宽、高各不能\r\n超过160CM";
		puzzleLevels[10].puzzles[8].answers[1] = "每件物品的长、\r\n宽、高之和不\r\n能超过200CM";
		// Index 2 below selects this option. Its figure of 160CM matches the hint, while slot 0
		// has the same number in a different rule, so a slot swap would go unnoticed in the
		// figures.
		puzzleLevels[10].puzzles[8].answers[2] = "每件物品的长、\r\n宽、高之和不能超\r\n过160CM";
		puzzleLevels[10].puzzles[8].answers[3] = "没有限制";
		puzzleLevels[10].puzzles[8].correctAnswer = 2;
		puzzleLevels[10].puzzles[8].hintString = "在规定范围内，免费\r\n携带每件物品的\r\n长、宽、高之和不\r\n能超过160CM";

		puzzleLevels[10].puzzles[9].questionString = "中国第一条符合铁路\r\n高速列车条件，目标\r\n速度达到200/小时\r\n的是哪一条客运专线？";
		puzzleLevels[10].puzzles[9].answers[0] = "北京－上海";
		puzzleLevels[10].puzzles[9].answers[1] = "秦皇岛－沈阳";
		puzzleLevels[10].puzzles[9].answers[2] = "广州－上海";
		puzzleLevels[10].puzzles[9].answers[3] = "厦门－深圳";
		puzzleLevels[10].puzzles[9].correctAnswer = 1;
		puzzleLevels[10].puzzles[9].hintString = "中国第一条符合铁路\r\n高速列车条件，目标\r\n速度达到200/小时\r\n的是秦皇岛－沈阳客运专线";

		//第十二关的题目
		puzzleLevels[11].puzzles[0].questionString = "在12306.cn购票\r\n网站，一天内连续几次\r\n输入错误密码会\r\n被锁定？";
		// Level 11 begins, with the same layout of ten blocks in slots 0 to 9.
		puzzleLevels[11].puzzles[0].answers[0] = "三次";
		puzzleLevels[11].puzzles[0].answers[1] = "五次";
		puzzleLevels[11].puzzles[0].answers[2] = "十次";
		puzzleLevels[11].puzzles[0].answers[3] = "无限制";
		puzzleLevels[11].puzzles[0].correctAnswer = 0;
		puzzleLevels[11].puzzles[0].hintString = "在12306.cn购票\r\n网站，一天内连续3次\r\n输入错误密码会\r\n被锁定";

		puzzleLevels[11].puzzles[1].questionString = "学生父母迁居时，\r\n学生减价优待证\r\n需要修改吗？";
		puzzleLevels[11].puzzles[1].answers[0] = "不需要修改";
		puzzleLevels[11].puzzles[1].answers[1] = "需要向学校提出申请，\r\n经确认后，修改减价\r\n优待凭证上的乘车区间";
		puzzleLevels[11].puzzles[1].answers[2] = "自己修改乘车区间";
		puzzleLevels[11].puzzles[1].answers[3] = "去火车站修改";
		puzzleLevels[11].puzzles[1].correctAnswer = 1;
		puzzleLevels[11].puzzles[1].hintString = "学生父母迁居时，\r\n需要向学校提出申请，\r\n经确认后，修改减价\r\n优待凭证上的乘车区间";

		puzzleLevels[11].puzzles[2].questionString = "在12306.cn购票\r\n网站购票时，一笔订\r\n单最多可以买多少\r\n张单程票？";
		puzzleLevels[11].puzzles[2].answers[0] = "5张单程票";
		puzzleLevels[11].puzzles[2].answers[1] = "10张单程票";
		puzzleLevels[11].puzzles[2].answers[2] = "3张单程票";
		puzzleLevels[11].puzzles[2].answers[3] = "1张单程票";
		puzzleLevels[11].puzzles[2].correctAnswer = 0;
		puzzleLevels[11].puzzles[2].hintString = "在12306.cn购票\r\n网站购票时，一笔订\r\n单最多可以买\r\n5张单程票";

		puzzleLevels[11].puzzles[3].questionString = "网络购票后，用于\r\n购票的身份证件\r\n丢失了怎么办？";
		puzzleLevels[11].puzzles[3].answers[0] = "凭订单号换取纸制车票";
		puzzleLevels[11].puzzles[3].answers[1] = "办理临时身份证再凭\r\n订单号换取纸制车票";
		puzzleLevels[11].puzzles[3].answers[2] = "提供身份证号码办理";
		puzzleLevels[11].puzzles[3].answers[3] = "借用其他人的身份证";
		puzzleLevels[11].puzzles[3].correctAnswer = 1;
		puzzleLevels[11].puzzles[3].hintString = "用于购票的身份\r\n证件丢失后，办理临\r\n时身份证再取票";

		puzzleLevels[11].puzzles[4].questionString = "D字开头的列车车\r\n次号码代表是哪种\r\n列车等级的列车";
		puzzleLevels[11].puzzles[4].answers[0] = "高速动车组";
		puzzleLevels[11].puzzles[4].answers[1] = "城际动车组";
		puzzleLevels[11].puzzles[4].answers[2] = "动车组旅客列车";
		puzzleLevels[11].puzzles[4].answers[3] = "普速列车";
		puzzleLevels[11].puzzles[4].correctAnswer = 2;
		puzzleLevels[11].puzzles[4].hintString = "D字开头的列车\r\n车次号码代表\r\n动车组旅客列车";

		puzzleLevels[11].puzzles[5].questionString = "旅客乘车时，免费\r\n携带行李中，杆状物品\r\n是否有重量限制？";
		puzzleLevels[11].puzzles[5].answers[0] = "没有限制";
		puzzleLevels[11].puzzles[5].answers[1] = "不能超过20千克";
		puzzleLevels[11].puzzles[5].answers[2] = "不能超过30千克";
		puzzleLevels[11].puzzles[5].answers[3] = "不能超过10千克";
		puzzleLevels[11].puzzles[5].correctAnswer = 1;
		puzzleLevels[11].puzzles[5].hintString = "旅客乘车时，免费\r\n携带行李中，杆状物品\r\n不能超过20千克";

		puzzleLevels[11].puzzles[6].questionString = "中国高速铁路客运专线，\r\n将建成何种样式为骨架的\r\n全国快速客运网？";
		puzzleLevels[11].puzzles[6].answers[0] = "三纵四横";
		puzzleLevels[11].puzzles[6].answers[1] = "四纵四横";
		puzzleLevels[11].puzzles[6].answers[2] = "三纵三横";
		puzzleLevels[11].puzzles[6].answers[3] = "四纵三横";
		puzzleLevels[11].puzzles[6].correctAnswer = 1;
		puzzleLevels[11].puzzles[6].hintString = "中国高速铁路客运专\r\n线，将建成四纵四横\r\n全国快速客运网";

		puzzleLevels[11].puzzles[7].questionString = "“春之约”是哪个城\r\n市的爱心服务台？";
		puzzleLevels[11].puzzles[7].answers[0] = "昆明";
		puzzleLevels[11].puzzles[7].answers[1] = "南京";
		puzzleLevels[11].puzzles[7].answers[2] = "长春";
		puzzleLevels[11].puzzles[7].answers[3] = "石家庄";
		puzzleLevels[11].puzzles[7].correctAnswer = 2;
		puzzleLevels[11].puzzles[7].hintString = "“春之约”是长春\r\n市的爱心服务台";

		puzzleLevels[11].puzzles[8].questionString = "五人及以上团体购票\r\n需要提供的材料中，\r\n哪一项是正确的？";
		puzzleLevels[11].puzzles[8].answers[0] = "经办人二代身份证\r\n原件及号码";
		puzzleLevels[11].puzzles[8].answers[1] = "所有乘车人的电话号码";
		puzzleLevels[11].puzzles[8].answers[2] = "所有乘车人的身份证号码";
		puzzleLevels[11].puzzles[8].answers[3] = "所有乘车人的户口本";
		puzzleLevels[11].puzzles[8].correctAnswer = 0;
		puzzleLevels[11].puzzles[8].hintString = "五人及以上团体购票\r\n需要提供的经办人\r\n二代身份证原件及号码";

		puzzleLevels[11].puzzles[9].questionString = "以下哪种情况符合乘车条件？";
		puzzleLevels[11].puzzles[9].answers[0] = "持用低等级的车票\r\n乘坐高等级列车、\r\n铺位、座席的";
		puzzleLevels[11].puzzles[9].answers[1] = "持失效、伪造、\r\n涂改车票乘车";
		puzzleLevels[11].puzzles[9].answers[2] = "身高未超过1.2米\r\n免费乘车的儿童";
		puzzleLevels[11].puzzles[9].answers[3] = "未携带有效证件的";
		puzzleLevels[11].puzzles[9].correctAnswer = 2;
		puzzleLevels[11].puzzles[9].hintString = "身高未超过1.2米\r\n免费乘车的儿童，\r\n符合乘车条件";


		//第十三关的题目
		puzzleLevels[12].puzzles[0].questionString = "办理网络退票后，几日内\r\n可以到车站退票窗口\r\n索取退票费报销凭证？";
		// Level 12 begins. Its options put the day counts in descending order, and index 0 selects
		// the first, "10日内（含当日）".
		puzzleLevels[12].puzzles[0].answers[0] = "10日内（含当日）";
		puzzleLevels[12].puzzles[0].answers[1] = "7日内（含当日）";
		puzzleLevels[12].puzzles[0].answers[2] = "5日内（含当日）";
		puzzleLevels[12].puzzles[0].answers[3] = "3日内（含当日）";
		puzzleLevels[12].puzzles[0].correctAnswer = 0;
		puzzleLevels[12].puzzles[0].hintString = "10日内（含当日）可以到\r\n车站退票窗口索取退\r\n票费报销凭证";

		puzzleLevels[12].puzzles[1].questionString = "以下哪些可以直接使用\r\n二代身份证检票乘车？";
		puzzleLevels[12].puzzles[1].answers[0] = "旅客在互联网购票后，\r\n已换取纸质车票";
		puzzleLevels[12].puzzles[1].answers[1] = "旅客在火车站售票\r\n窗口凭乘车人有效\r\n身份证购票后";
		puzzleLevels[12].puzzles[1].answers[2] = "旅客在互联网购票后，\r\n且未换取纸质车票，\r\n乘车站或下车站\r\n都具备二代居民身份\r\n证检票条件的";
		puzzleLevels[12].puzzles[1].answers[3] = "不可使用二代\r\n身份证检票乘车";
		puzzleLevels[12].puzzles[1].correctAnswer = 2;
		puzzleLevels[12].puzzles[1].hintString = "旅客在互联网购票后，\r\n且未换取纸质车票，乘车\r\n站或下车站都具备二代居\r\n民身份证检票条件的\r\n可以直接使用二代\r\n身份证检票乘车";

		puzzleLevels[12].puzzles[2].questionString = "在12306.cn购票网站\r\n购票时，一笔订单最多\r\n可以买多少张往返票？";
		puzzleLevels[12].puzzles[2].answers[0] = "6张往返票";
		puzzleLevels[12].puzzles[2].answers[1] = "10张往返票";
		puzzleLevels[12].puzzles[2].answers[2] = "8张往返票";
		puzzleLevels[12].puzzles[2].answers[3] = "20张往返票";
		puzzleLevels[12].puzzles[2].correctAnswer = 1;
		puzzleLevels[12].puzzles[2].hintString = "在12306.cn购票网站\r\n购票时，一笔订单最多\r\n可以买10张往返票";

		puzzleLevels[12].puzzles[3].questionString = "网络改签、网络退票的退\r\n款一般多长时间会到账？";
		puzzleLevels[12].puzzles[3].answers[0] = "3个工作日内到账";
		puzzleLevels[12].puzzles[3].answers[1] = "15个工作日内到账";
		puzzleLevels[12].puzzles[3].answers[2] = "7个工作日内到账";
		puzzleLevels[12].puzzles[3].answers[3] = "10个工作日内到账";
		puzzleLevels[12].puzzles[3].correctAnswer = 1;
		puzzleLevels[12].puzzles[3].hintString = "网络改签、网络退票的退\r\n款一般15个工作日内到账";

		puzzleLevels[12].puzzles[4].questionString = "网络购票换取纸质车\r\n票，在什么情况下收取\r\n5元服务费？";
		puzzleLevels[12].puzzles[4].answers[0] = "在自动取、售机上\r\n换取车票时";
		puzzleLevels[12].puzzles[4].answers[1] = "在车站售票窗口换\r\n取本地乘车站车票时";
		puzzleLevels[12].puzzles[4].answers[2] = "在铁路客票代售点\r\n窗口换取车票时\r\n（包含本地和异地）";
		puzzleLevels[12].puzzles[4].answers[3] = "换取学生票时";
		puzzleLevels[12].puzzles[4].correctAnswer = 2;
		puzzleLevels[12].puzzles[4].hintString = "网络购票换取纸质车票，\r\n在铁路客票代售点窗口换\r\n取车票时（包含本地和异地）收取\r\n5元服务费";
		
		puzzleLevels[12].puzzles[5].questionString = "自动售票机主要提\r\n供哪种车票发售？";
		puzzleLevels[12].puzzles[5].answers[0] = "红色底纹的计算机软纸车票";
		puzzleLevels[12].puzzles[5].answers[1] = "浅蓝色底纹的计\r\n算机磁介质车票";
		puzzleLevels[12].puzzles[5].answers[2] = "由铁路站车工作\r\n人员手工填写、\r\n规定格式的代用票";
		puzzleLevels[12].puzzles[5].answers[3] = "自己手写的";
		puzzleLevels[12].puzzles[5].correctAnswer = 1;
		puzzleLevels[12].puzzles[5].hintString = "自动售票机主要提\r\n浅蓝色底纹的计\r\n算机磁介质车票发售";
		
		
		puzzleLevels[12].puzzles[6].questionString = "世界上第一条高寒\r\n高速铁路是哪一条？";
		puzzleLevels[12].puzzles[6].answers[0] = "中国的京广高速铁路";
		puzzleLevels[12].puzzles[6].answers[1] = "法国的高速铁路\r\nTGV 东南线";
		puzzleLevels[12].puzzles[6].answers[2] = "德国科隆至波恩线";
		puzzleLevels[12].puzzles[6].answers[3] = "中国的哈大高速铁路";
		// Index 3 selects the last slot, "中国的哈大高速铁路".
		puzzleLevels[12].puzzles[6].correctAnswer = 3;
		puzzleLevels[12].puzzles[6].hintString = "世界上第一条高寒\r\n高速铁路是中国的\r\n哈大高速铁路";

		puzzleLevels[12].puzzles[7].questionString = "在高速列车动车组坐\r\n席号编排中A、F代表什么？";
		puzzleLevels[12].puzzles[7].answers[0] = "过道席坐";
		puzzleLevels[12].puzzles[7].answers[1] = "商务座席坐";
		puzzleLevels[12].puzzles[7].answers[2] = "靠窗席坐";
		puzzleLevels[12].puzzles[7].answers[3] = "普通席坐";
		puzzleLevels[12].puzzles[7].correctAnswer = 2;
		puzzleLevels[12].puzzles[7].hintString = "在高速列车动车\r\n组坐席号编排中A、F\r\n代表靠窗席坐";

		puzzleLevels[12].puzzles[8].questionString = "在12306.cn网站\r\n成功申请到席位后，\r\n多长时间内支付\r\n票款可以保留席位？";
		puzzleLevels[12].puzzles[8].answers[0] = "1个小时";
		puzzleLevels[12].puzzles[8].answers[1] = "30分钟";
		puzzleLevels[12].puzzles[8].answers[2] = "45分钟";
		puzzleLevels[12].puzzles[8].answers[3] = "15分钟";
		puzzleLevels[12].puzzles[8].correctAnswer = 2;
		puzzleLevels[12].puzzles[8].hintString = "在12306.cn网站\r\n成功申请到席位后，\r\n45分钟内支付\r\n票款可以保留席位";
		
		puzzleLevels[12].puzzles[9].questionString = "一般火车站的爱心\r\n服务台配有哪些\r\n辅助服务用品？";
		puzzleLevels[12].puzzles[9].answers[0] = "医药箱";
		puzzleLevels[12].puzzles[9].answers[1] = "医药箱";
		puzzleLevels[12].puzzles[9].answers[2] = "针线包";
		puzzleLevels[12].puzzles[9].answers[3] = "以上都有";
		puzzleLevels[12].puzzles[9].correctAnswer = 3;
		puzzleLevels[12].puzzles[9].hintString = "一般火车站的爱心\r\n服务台配有医药箱、\r\n医药箱、针线包等\r\n辅助服务用品";

		//第十四关的题目
		puzzleLevels[13].puzzles[0].questionString = "京沪高速铁路全长多少公里？";
		// Level 13 begins. Index 1 below selects "1318公里" in slot 1.
		puzzleLevels[13].puzzles[0].answers[0] = "1068.8公里";
		puzzleLevels[13].puzzles[0].answers[1] = "1318公里";
		puzzleLevels[13].puzzles[0].answers[2] = "921公里";
		puzzleLevels[13].puzzles[0].answers[3] = "1284公里";
		puzzleLevels[13].puzzles[0].correctAnswer = 1;
		puzzleLevels[13].puzzles[0].hintString = "京沪高速铁路全长1318公里";

		puzzleLevels[13].puzzles[1].questionString = "在高速列车动车组坐\r\n席号编排中,3+2座椅\r\n用哪些字母来表示？";
		puzzleLevels[13].puzzles[1].answers[0] = "三人座椅用A、B、F表\r\n示，二人座用C、D表示";
		puzzleLevels[13].puzzles[1].answers[1] = "三人座椅用A、B、D表\r\n示，二人座用C、F表示";
		puzzleLevels[13].puzzles[1].answers[2] = "三人座椅用A、B、C表\r\n示，二人座用E、F表示";
		puzzleLevels[13].puzzles[1].answers[3] = "三人座椅用A、B、C表\r\n示，二人座用D、F表示";
		// Index 3 selects the last of four options that differ only in their letter groups. The
		// hint spells out the same grouping.
		puzzleLevels[13].puzzles[1].correctAnswer = 3;
		puzzleLevels[13].puzzles[1].hintString = "在高速列车动车组坐\r\n席号编排中,三人座\r\n椅用A、B、C表示，\r\n二人座用D、F表示";

		puzzleLevels[13].puzzles[2].questionString = "以下哪一条高速铁路\r\n实行冬、夏两张运行图？";
		puzzleLevels[13].puzzles[2].answers[0] = "京广高速铁路";
		puzzleLevels[13].puzzles[2].answers[1] = "郑西高速铁路";
		puzzleLevels[13].puzzles[2].answers[2] = "哈大高速铁路";
		puzzleLevels[13].puzzles[2].answers[3] = "京津城际铁路";
		puzzleLevels[13].puzzles[2].correctAnswer = 2;
		puzzleLevels[13].puzzles[2].hintString = "哈大高速铁路实行\r\n冬、夏两张运行图";

		puzzleLevels[13].puzzles[3].questionString = "以下哪一个网站是务\r\n工团体票办理网站";
		puzzleLevels[13].puzzles[3].answers[0] = "www.12306.cn/mwgweb/";
		puzzleLevels[13].puzzles[3].answers[1] = "www.12361.cn/mwgweb/";
		puzzleLevels[13].puzzles[3].answers[2] = "www.12389.cn/mwgweb/";
		puzzleLevels[13].puzzles[3].answers[3] = "www.12345.cn/mwgweb/";
		puzzleLevels[13].puzzles[3].correctAnswer = 0;
		puzzleLevels[13].puzzles[3].hintString = "务工团体票办理网站：\r\nwww.12306.cn/mwgweb/";

		puzzleLevels[13].puzzles[4].questionString = "购买“挂失补”车票后，\r\n原车票是否还有效？";
		puzzleLevels[13].puzzles[4].answers[0] = "可以持原车票退票";
		puzzleLevels[13].puzzles[4].answers[1] = "原车票失效";
		puzzleLevels[13].puzzles[4].answers[2] = "可以持原车票改签";
		puzzleLevels[13].puzzles[4].answers[3] = "原车票有效";
		puzzleLevels[13].puzzles[4].correctAnswer = 1;
		puzzleLevels[13].puzzles[4].hintString = "购买“挂失补”车票\r\n后原车票失效";

		puzzleLevels[13].puzzles[5].questionString = "为了满足不同需求，\r\n我国高速铁路动车组\r\n目前有几种速度等级？";
		puzzleLevels[13].puzzles[5].answers[0] = "五种";
		puzzleLevels[13].puzzles[5].answers[1] = "四种";
		puzzleLevels[13].puzzles[5].answers[2] = "三种";
		puzzleLevels[13].puzzles[5].answers[3] = "两种";
		puzzleLevels[13].puzzles[5].correctAnswer = 3;
		puzzleLevels[13].puzzles[5].hintString = "为了满足不同需求，\r\n我国高速铁路动车组\r\n目前有两种速度等级";
		
		puzzleLevels[13].puzzles[6].questionString = "请问李静服务台\r\n是哪个火车站的\r\n爱心服务台？";
		puzzleLevels[13].puzzles[6].answers[0] = "北京站";
		puzzleLevels[13].puzzles[6].answers[1] = "西安站";
		puzzleLevels[13].puzzles[6].answers[2] = "沈阳站";
		puzzleLevels[13].puzzles[6].answers[3] = "太原站";
		puzzleLevels[13].puzzles[6].correctAnswer = 3;
		puzzleLevels[13].puzzles[6].hintString = "李静服务台\r\n是太原火车站的\r\n爱心服务台";

		puzzleLevels[13].puzzles[7].questionString = "以下哪些物品\r\n可以按包裹运输？";
		puzzleLevels[13].puzzles[7].answers[0] = "蛇、猛兽和每头超过\r\n20千克的活动物";
		puzzleLevels[13].puzzles[7].answers[1] = "国家禁止运输的物品\r\n和不适于装入行\r\n李车的物品";
		puzzleLevels[13].puzzles[7].answers[2] = "抢险救灾物资，书刊，\r\n鲜或冻鱼介类、肉、\r\n蛋、奶类、果蔬类";
		puzzleLevels[13].puzzles[7].answers[3] = "任何物品均可";
		puzzleLevels[13].puzzles[7].correctAnswer = 2;
		puzzleLevels[13].puzzles[7].hintString = "抢险救灾物资，书刊，\r\n鲜或冻鱼介类、肉、\r\n蛋、奶类、果蔬类\r\n物品可以按包裹运输";

		puzzleLevels[13].puzzles[8].questionString = "以下哪种情况可以\r\n办理车票变更手续？";
		puzzleLevels[13].puzzles[8].answers[0] = "在票面指定的日期、\r\n车次开车四小时之后";
		puzzleLevels[13].puzzles[8].answers[1] = "在票面指定的日期、车次\r\n开车前一天办理改签";
		puzzleLevels[13].puzzles[8].answers[2] = "团体旅客在票面指\r\n定的日期、车次开车前\r\n一天办理改签";
		puzzleLevels[13].puzzles[8].answers[3] = "在票面指定的日期、\r\n车次开车一天之后";
		puzzleLevels[13].puzzles[8].correctAnswer = 1;
		puzzleLevels[13].puzzles[8].hintString = "在票面指定的日期、车次\r\n开车前一天办理改签";

		puzzleLevels[13].puzzles[9].questionString = "武汉站的爱心服\r\n务台叫什么名字？";
		puzzleLevels[13].puzzles[9].answers[0] = "“五心”爱心服务台";
		puzzleLevels[13].puzzles[9].answers[1] = "李玲玲爱心服务台";
		puzzleLevels[13].puzzles[9].answers[2] = "“心连心”爱心服务台";
		puzzleLevels[13].puzzles[9].answers[3] = "李静服务台";
		puzzleLevels[13].puzzles[9].correctAnswer = 0;
		puzzleLevels[13].puzzles[9].hintString = "武汉站的爱心服务台\r\n叫“五心”爱心服务台";

		//第十五关的题目
		puzzleLevels[14].puzzles[0].questionString = "持二代居民身份证\r\n通过闸机进站检票时,\r\n闸机不予通过怎么办？";
		// Level 14 begins. Index 0 below selects this first option.
		puzzleLevels[14].puzzles[0].answers[0] = "持证到售票窗口办理换票手续";
		puzzleLevels[14].puzzles[0].answers[1] = "换别的身份证";
		puzzleLevels[14].puzzles[0].answers[2] = "跟着前面的人通过";
		puzzleLevels[14].puzzles[0].answers[3] = "扔掉身份证";
		puzzleLevels[14].puzzles[0].correctAnswer = 0;
		puzzleLevels[14].puzzles[0].hintString = "持二代居民身份证\r\n通过闸机进站检票闸机\r\n不予通过，应持证到售票\r\n窗口办理换票手续";

		puzzleLevels[14].puzzles[1].questionString = "在乘降所上车的学生在\r\n列车上购买学生票时，是由谁在减价优待\r\n凭证相关栏内加盖名单？";
		puzzleLevels[14].puzzles[1].answers[0] = "检票员";
		puzzleLevels[14].puzzles[1].answers[1] = "乘务员";
		puzzleLevels[14].puzzles[1].answers[2] = "列车长";
		puzzleLevels[14].puzzles[1].answers[3] = "乘警";
		puzzleLevels[14].puzzles[1].correctAnswer = 2;
		puzzleLevels[14].puzzles[1].hintString = "在列车上购买学生票，\r\n由列车长在减价优待\r\n凭证相关栏内加盖名单";

		// This block repeats level 9's puzzles[0] word for word, with index 2.
		puzzleLevels[14].puzzles[2].questionString = "网络购票多次未支付\r\n或取消订单，系统提示锁闭，\r\n以下不正确的操作是？";
		puzzleLevels[14].puzzles[2].answers[0] = "第二天再尝试购票";
		puzzleLevels[14].puzzles[2].answers[1] = "换一个用户名购票";
		puzzleLevels[14].puzzles[2].answers[2] = "删除帐号";
		puzzleLevels[14].puzzles[2].answers[3] = "使用其他证件重新注册后购买";
		puzzleLevels[14].puzzles[2].correctAnswer = 2;
		puzzleLevels[14].puzzles[2].hintString = "网络购票户名被锁闭不可删除账号";

		puzzleLevels[14].puzzles[3].questionString = "12306.cn网站可购买\r\n的车票类别有哪些？";
		puzzleLevels[14].puzzles[3].answers[0] = "儿童票";
		puzzleLevels[14].puzzles[3].answers[1] = "学生票";
		puzzleLevels[14].puzzles[3].answers[2] = "残疾军人票、伤残人民警察票";
		puzzleLevels[14].puzzles[3].answers[3] = "以上全是";
		puzzleLevels[14].puzzles[3].correctAnswer = 3;
		puzzleLevels[14].puzzles[3].hintString = "12306网站可购买\r\n儿童票、学生票、残疾\r\n军人票、伤残人民警察票";

		puzzleLevels[14].puzzles[4].questionString = "世界上干线最长的\r\n高速铁路是哪一条";
		puzzleLevels[14].puzzles[4].answers[0] = "中国的京广高速铁路";
		puzzleLevels[14].puzzles[4].answers[1] = "法国的高速铁路TGV 东南线";
		puzzleLevels[14].puzzles[4].answers[2] = "日本的东海道新干线";
		puzzleLevels[14].puzzles[4].answers[3] = "中国的京沪高速铁路";
		puzzleLevels[14].puzzles[4].correctAnswer = 0;
		puzzleLevels[14].puzzles[4].hintString = "世界上干线最长的\r\n高速铁路是中国的\r\n京广高速铁路";

		puzzleLevels[14].puzzles[5].questionString = "以下哪些不为旅客服\r\n务的票务终端设备？";
		puzzleLevels[14].puzzles[5].answers[0] = "自动售票机";
		puzzleLevels[14].puzzles[5].answers[1] = "自动检票机";
		puzzleLevels[14].puzzles[5].answers[2] = "移动补票机";
		puzzleLevels[14].puzzles[5].answers[3] = "移动检票机";
		puzzleLevels[14].puzzles[5].correctAnswer = 3;
		puzzleLevels[14].puzzles[5].hintString = "不为旅客服务的票务\r\n终端设备是移动检票机";

		puzzleLevels[14].puzzles[6].questionString = "以下哪一项不为\r\n自动售票机的功能？";
		puzzleLevels[14].puzzles[6].answers[0] = "自动找零";
		puzzleLevels[14].puzzles[6].answers[1] = "自动检票";
		puzzleLevels[14].puzzles[6].answers[2] = "自动购票";
		puzzleLevels[14].puzzles[6].answers[3] = "自动取票";
		puzzleLevels[14].puzzles[6].correctAnswer = 1;
		puzzleLevels[14].puzzles[6].hintString = "自动购票机没有检票功能";
		
		puzzleLevels[14].puzzles[7].questionString = "我国高速动车组型号\r\n的英文缩写是哪个？";
		puzzleLevels[14].puzzles[7].answers[0] = "CRH";
		puzzleLevels[14].puzzles[7].answers[1] = "BRT";
		puzzleLevels[14].puzzles[7].answers[2] = "DCZ";
		puzzleLevels[14].puzzles[7].answers[3] = "MTR";
		puzzleLevels[14].puzzles[7].correctAnswer = 0;
		puzzleLevels[14].puzzles[7].hintString = "我国高速动车组型号\r\n的英文缩写是CRH";

		puzzleLevels[14].puzzles[8].questionString = "携带婴儿的乘客乘坐\r\n动车组时，可以在哪里\r\n为婴儿更换尿布？";
		puzzleLevels[14].puzzles[8].answers[0] = "列车的坐位席上";
		puzzleLevels[14].puzzles[8].answers[1] = "动车组洗手间里的马桶上";
		puzzleLevels[14].puzzles[8].answers[2] = "在洗手间的洗手台上";
		puzzleLevels[14].puzzles[8].answers[3] = "在无障碍卫生间里的婴儿床上";
		puzzleLevels[14].puzzles[8].correctAnswer = 3;
		puzzleLevels[14].puzzles[8].hintString = "可以在动车组无障碍\r\n卫生间里的婴儿床\r\n上为婴儿更换尿布";

		puzzleLevels[14].puzzles[9].questionString = "高速动车组的车窗，可以打开吗？";
		puzzleLevels[14].puzzles[9].answers[0] = "可以完全打开";
		puzzleLevels[14].puzzles[9].answers[1] = "可以半开";
		puzzleLevels[14].puzzles[9].answers[2] = "部分车厢可以打开";
		puzzleLevels[14].puzzles[9].answers[3] = "全部为密封不可以打开";
		puzzleLevels[14].puzzles[9].correctAnswer = 3;
		puzzleLevels[14].puzzles[9].hintString = "高速动车组的车窗\r\n全部为密封不可以打开";

		//第十六关的题目
		puzzleLevels[15].puzzles[0].questionString = "当前各国新建的高速\r\n铁路大多把高速铁路\r\n定位在多少公里/小时？";
		// Level 15 begins. It is the last hand-written level, so every level from 0 to 15 has all
		// ten slots assigned by the time the remix loop runs.
		puzzleLevels[15].puzzles[0].answers[0] = "200－300公里/小时";
		puzzleLevels[15].puzzles[0].answers[1] = "250－300公里/小时";
		puzzleLevels[15].puzzles[0].answers[2] = "200－350公里/小时";
		puzzleLevels[15].puzzles[0].answers[3] = "250－350公里/小时";
		puzzleLevels[15].puzzles[0].correctAnswer = 3;
		puzzleLevels[15].puzzles[0].hintString = "新建的高速铁路大多\r\n定位在250－350公里/小时";

		puzzleLevels[15].puzzles[1].questionString = "以下不属于车站爱心\r\n服务台的服务范围的是？";
		puzzleLevels[15].puzzles[1].answers[0] = "旅客咨询服务";
		puzzleLevels[15].puzzles[1].answers[1] = "配有针线包";
		puzzleLevels[15].puzzles[1].answers[2] = "购票和改签";
		puzzleLevels[15].puzzles[1].answers[3] = "配有医药箱";
		puzzleLevels[15].puzzles[1].correctAnswer = 2;
		puzzleLevels[15].puzzles[1].hintString = "爱心服务台不提供\r\n购票和改签服务";

		puzzleLevels[15].puzzles[2].questionString = "为了方便旅客的旅行\r\n生活，旅客乘车时，\r\n可以限量携带多少\r\n盒安全小火柴？";
		puzzleLevels[15].puzzles[2].answers[0] = "20盒";
		puzzleLevels[15].puzzles[2].answers[1] = "25盒";
		puzzleLevels[15].puzzles[2].answers[2] = "30盒";
		puzzleLevels[15].puzzles[2].answers[3] = "45盒";
		puzzleLevels[15].puzzles[2].correctAnswer = 0;
		puzzleLevels[15].puzzles[2].hintString = "旅客乘车时，可以限量\r\n携带20盒安全小火柴";

		puzzleLevels[15].puzzles[3].questionString = "“冰城缘”是哪个车站爱心服务台？";
		puzzleLevels[15].puzzles[3].answers[0] = "乌鲁木齐站";
		puzzleLevels[15].puzzles[3].answers[1] = "哈尔滨站";
		puzzleLevels[15].puzzles[3].answers[2] = "银川站";
		puzzleLevels[15].puzzles[3].answers[3] = "西宁站";
		puzzleLevels[15].puzzles[3].correctAnswer = 1;
		puzzleLevels[15].puzzles[3].hintString = "“冰城缘”是哈尔滨站爱心服务台";

		puzzleLevels[15].puzzles[4].questionString = "关于电话订票，取票信息\r\n描述不正确的一项是？";
		puzzleLevels[15].puzzles[4].answers[0] = "电话订票成功后必须\r\n在24小时之内办理取票";
		puzzleLevels[15].puzzles[4].answers[1] = "电话订票成功后，直接用\r\n二代身份证就可以检票进站";
		puzzleLevels[15].puzzles[4].answers[2] = "需要凭电话系统\r\n提供的订单号、乘车人\r\n的有效身份证件原件";
		puzzleLevels[15].puzzles[4].answers[3] = "需要到全路车站\r\n售票窗口或铁路客票\r\n代售点办理取票";
		puzzleLevels[15].puzzles[4].correctAnswer = 1;
		puzzleLevels[15].puzzles[4].hintString = "电话订票成功后，不能直接用\r\n二代身份证检票进站";

		puzzleLevels[15].puzzles[5].questionString = "T为以下哪种列车\r\n的车次开头缩写？";
		puzzleLevels[15].puzzles[5].answers[0] = "高速动车旅客列车";
		puzzleLevels[15].puzzles[5].answers[1] = "直达特快旅客列车";
		puzzleLevels[15].puzzles[5].answers[2] = "特快旅客列车";
		puzzleLevels[15].puzzles[5].answers[3] = "通勤列车";
		puzzleLevels[15].puzzles[5].correctAnswer = 2;
		puzzleLevels[15].puzzles[5].hintString = "T为特快旅客列车\r\n车次开头缩写";

		puzzleLevels[15].puzzles[6].questionString = "旅客改签时，车站是否\r\n需要回收原车票？";
		puzzleLevels[15].puzzles[6].answers[0] = "车站回收原车票，\r\n并换发新车票";
		puzzleLevels[15].puzzles[6].answers[1] = "车站不回收原车票";
		puzzleLevels[15].puzzles[6].answers[2] = "原车票注明改签\r\n作废后还给旅客";
		puzzleLevels[15].puzzles[6].answers[3] = "旅客直接撕掉原车票";
		puzzleLevels[15].puzzles[6].correctAnswer = 0;
		puzzleLevels[15].puzzles[6].hintString = "旅客改签时，车站回收原车票";

		puzzleLevels[15].puzzles[7].questionString = "“齐鲁风范，海岱情怀”\r\n指的是哪个城市的\r\n爱心服务品牌?";
		puzzleLevels[15].puzzles[7].answers[0] = "长春";
		puzzleLevels[15].puzzles[7].answers[1] = "青岛";
		puzzleLevels[15].puzzles[7].answers[2] = "合肥";
		puzzleLevels[15].puzzles[7].answers[3] = "济南";
		puzzleLevels[15].puzzles[7].correctAnswer = 3;
		puzzleLevels[15].puzzles[7].hintString = "“齐鲁风范，海岱情怀”指的是\r\n济南火车站的爱心服务品牌";

		puzzleLevels[15].puzzles[8].questionString = "12306.cn网站网络购票\r\n业务办理时间有无限制？";
		puzzleLevels[15].puzzles[8].answers[0] = "无限制";
		puzzleLevels[15].puzzles[8].answers[1] = "须不晚于票面\r\n发站开车前30分钟";
		puzzleLevels[15].puzzles[8].answers[2] = "须不晚于票面\r\n发站开车前1小时";
		puzzleLevels[15].puzzles[8].answers[3] = "须不晚于票面\r\n发站开车前2小时";
		puzzleLevels[15].puzzles[8].correctAnswer = 3;
		puzzleLevels[15].puzzles[8].hintString = "网络购票业务办理\r\n时间须不晚于票面\r\n发站开车前2小时";

		// This block repeats level 5's puzzles[0], with the same options and index 2.
		puzzleLevels[15].puzzles[9].questionString = "世界上第一条高速\r\n铁路全程多长？";
		puzzleLevels[15].puzzles[9].answers[0] = "315公里";
		puzzleLevels[15].puzzles[9].answers[1] = "415公里";
		puzzleLevels[15].puzzles[9].answers[2] = "515公里";
		puzzleLevels[15].puzzles[9].answers[3] = "615公里";
		puzzleLevels[15].puzzles[9].correctAnswer = 2;
		// This is the last hand-written assignment. Everything the remix loop reads (levels 3, 4,
		// 5, 7 and slot 7 of levels 1, 6, 8 and 9) is set by this point.
		puzzleLevels[15].puzzles[9].hintString = "世界上第一条高速\r\n铁路全程515公里";

		// Order of source levels for the generated levels. Each entry indexes puzzleLevels, and
		// all are below 16, so each source is a hand-written level. With four generated levels
		// only the first eight entries are reached (4, 9, 5, 8, 7, 1, 3, 6); the entries 11, 0, 13
		// and 2 are not used in this run.
		int[] oldLevelSequence = {4, 9, 5, 8, 7, 1, 3, 6, 11, 0, 13, 2};
		// Order in which questions are taken from a source level. It holds each of 0 to 9 once, so
		// one source level never gives the same question twice.
		int[] oldQuestionSequence = {1, 4, 6, 2, 5, 9, 0, 3, 8, 7};

		
		// Position in oldLevelSequence. It is not reset for each level, so each generated level
		// carries on from where the previous one stopped.
		int levelNumber = 0;
		// Position in oldQuestionSequence, reset at the start of each generated level.
		int levelCount = 0;
		
		// Index 16 is the first level without hand-written content, and the loop runs up to
		// puzzleLevelsCount minus one, which is 19.
		for( int i = 16; i < puzzleLevelsCount; ++i )
		{
			// Each generated level walks oldQuestionSequence from its first entry again.
			levelCount = 0;

			// oldQuestionSequence has ten entries, so levelCount can index it only while
			// puzzlesCount is at most 10.
			for( int j = 0; j < puzzleLevels[i].puzzlesCount; ++j )
			{
				// For level 16 with j = 0, levelNumber 0 selects source level 4 and levelCount 0
				// selects question 1. puzzles[0] therefore gets level 4's puzzles[1]. The blank
				// Puzzle made for this slot in the first loop is replaced.
				puzzleLevels[i].puzzles[j] = puzzleLevels[oldLevelSequence[levelNumber]].puzzles[oldQuestionSequence[levelCount]];

				// After the increment, levelCount is the number of questions taken so far for this
				// level.
				levelCount++;

				// With integer division, levelCount/3 equals 3 for levelCount 9, 10 and 11. With
				// ten puzzles per level this holds after the ninth and the tenth pick, so
				// levelNumber moves on twice per generated level: nine questions come from one
				// source and the tenth comes from the next.
				if( (levelCount/3) == 3 )
				{
					// Worked through for all four levels: level 16 takes level 4's questions 1, 4,
					// 6, 2, 5, 9, 0, 3, 8, then level 9's question 7. Level 17 takes the same nine
					// from level 5, then level 8's question 7. Level 18 takes them from level 7,
					// then level 1's question 7. Level 19 takes them from level 3, then level 6's
					// question 7. levelNumber ends at 8.
					levelNumber++;
					// Sends the source position back to the start of oldLevelSequence when it
					// reaches 11. With four generated levels it peaks at 8, so this branch is not
					// taken.
					if( levelNumber == 11 )
					{
						// After the wrap, the next pick starts again at source level 4.
						levelNumber = 0;
					}
				}
			}
		}
	}
}
