/*
 * Runs a swap-three match board on a 6 by 5 grid: dataMap holds each cell's type, icoMap the
 * spawned icon for it, and markMap the cells chosen for removal. Each frame, Update either reads a
 * touch swipe (when canSelect) or, while isEliminating, advances UpdateEliminating. That is a
 * timer-driven cycle: find lines, hide them, clear and drop, refill, then look for lines again.
 * When a refill leaves no possible swap, the whole board is hidden and rebuilt without ready-made
 * lines. Matches speed up the Train, whose distance and speed are passed to eliminateGame every
 * frame.
 */
using UnityEngine;

public class EliminateView : MonoBehaviour
{
	/// <summary>
	/// The static sizes are read in Awake to allocate the grids, so they must be set before Awake
	/// runs; Index2Vector and the Screen2Index methods use them too.
	/// </summary>
	public static int				MAP_SIZE_X = 6;
	public static int				MAP_SIZE_Y = 5;
	public static int				ICO_TYPE_COUNT = 5;

	public EliminateGame			eliminateGame;
	public Train					train;

	public EliminateIco[]			icos;

	/// <summary>
	/// Indexed [x][y] with y growing upward; -1 marks an empty cell, any other value is an index
	/// into icos from 0 to ICO_TYPE_COUNT - 1.
	/// </summary>
	private int[][]					dataMap;
	/// <summary>
	/// True for cells to remove on the next ClearEmptyIcos, which also resets every entry to false.
	/// </summary>
	private bool[][]				markMap;
	private EliminateIco[][]		icoMap;

	/// <summary>
	/// Screen position where the current drag began; the release point is compared against it.
	/// </summary>
	public Vector2					touchPosition = Vector2.zero;

	/// <summary>
	/// isEliminating keeps UpdateEliminating running; isEliminatingAll makes the next refill call
	/// ReplaceMap so the rebuilt board starts with no lines.
	/// </summary>
	public bool						isEliminating = false;
	public bool						isEliminatingAll = false;

	/// <summary>
	/// Phase timers in seconds; UpdateEliminating runs only the first nonzero one of generating,
	/// falling and eliminating, and starts the next phase when one reaches zero.
	/// </summary>
	public float					eliminatingTime = 0;
	public float					fallingTime = 0;
	public float					generatingTime = 0;

	public bool						needCheckCanUserEliminate = false;
	public bool						canSelect = false;
	public bool						selected = false;

	/// <summary>
	/// Cell under the touch that began the drag, or -1 when none is held.
	/// </summary>
	public int						currentIndexX = -1;
	public int						currentIndexY = -1;

	public AudioClip				eliminateSound;

	void Awake()
	{
		// Allocate the jagged grids and mark every cell empty with no icon.
		dataMap = new int[MAP_SIZE_X][];
		markMap = new bool[MAP_SIZE_X][];
		icoMap = new EliminateIco[MAP_SIZE_X][];

		for(int i = 0 ; i < MAP_SIZE_X ; i ++)
		{
			dataMap[i] = new int[MAP_SIZE_Y];
			markMap[i] = new bool[MAP_SIZE_Y];
			icoMap[i] = new EliminateIco[MAP_SIZE_Y];

			for(int j = 0 ; j < MAP_SIZE_Y ; j ++)
			{
				dataMap[i][j] = -1;
				markMap[i][j] = false;
				icoMap[i][j] = null;
			}
		}
	}

	// Use this for initialization
	void Start ()
	{
		// Random seed
		Random.seed = System.Environment.TickCount;
	}
	
	// Update is called once per frame
	void Update()
	{
		// 控制部分逻辑
		if(canSelect)
		{
			UpdateSelection();
		}
		else if(needCheckCanUserEliminate)
		{
			// Cleared first so the move check runs once per refill.
			needCheckCanUserEliminate = false;
			
			// With no swap able to make a line, every icon is hidden and marked, and the
			// eliminating timer then clears the whole board; isEliminatingAll makes the refill
			// after it run ReplaceMap.
			if(!CanUserEliminate())
			{
				isEliminating = true;
				isEliminatingAll = true;
				EliminateAllIcos();
				eliminatingTime = 0.3f;
				canSelect = false;
			}
		}
		
		// 演算部分逻辑
		if(isEliminating)
		{
			UpdateEliminating();
		}

		// Sent every frame whatever the board is doing; speed is scaled by 100 first.
		eliminateGame.SetDistance(train.D);
		eliminateGame.SetSpeed(train.V * 100f);
	}
	
	/// <summary>
	/// Each call advances one phase. A finished eliminating phase clears marked cells and lets
	/// columns drop; a finished fall refills empty cells, spawns their icons and starts the
	/// generating phase. With no timer running, the board is checked for lines again, so refills
	/// that form new lines are cleared in a chain until EliminateMap finds nothing and input is
	/// enabled.
	/// </summary>
	void UpdateEliminating()
	{
		if(generatingTime > 0)
		{
			generatingTime -= Time.deltaTime;
			
			if(generatingTime <= 0)
			{
				generatingTime = 0;
			}
		}
		else if(fallingTime > 0)
		{
			fallingTime -= Time.deltaTime;
			
			if(fallingTime <= 0)
			{
				fallingTime = 0;
				
				// Fills only cells left at -1 by ClearEmptyIcos; ReplaceMap runs only after a full
				// rebuild, so an ordinary refill may form lines that the next pass clears.
				GenerateMap();
				
				if(isEliminatingAll)
				{
					ReplaceMap();
				}
				
				GenerateIcoMap();

				generatingTime = 0.3f;

				needCheckCanUserEliminate = true;
			}
		}
		else if(eliminatingTime > 0)
		{
			eliminatingTime -= Time.deltaTime;
			
			if(eliminatingTime <= 0)
			{
				eliminatingTime = 0;
				ClearEmptyIcos();
				fallingTime = 0.3f;
			}
		}
		else
		{
			// Reached only when no timer runs, after a refill, so no cell is empty here.
			int eliminatedCount = EliminateMap();
			
			if(eliminatedCount > 0)
			{
				PlayEliminateAnimation();
				
				eliminatingTime = 0.3f;
				
				canSelect = false;
			}
			else
			{
				isEliminating = false;
				isEliminatingAll = false;
				
				canSelect = true;
			}
		}
	}
	
	/// <summary>
	/// Handles one finger only: a press on a cell selects it, and lift or cancel decides the swap
	/// from the drag direction.
	/// </summary>
	void UpdateSelection()
	{
		if(Input.touchCount == 1)
		{
			if(selected)
			{
				if(Input.touches[0].phase == TouchPhase.Ended ||
				   Input.touches[0].phase == TouchPhase.Canceled)
				{
					icoMap[currentIndexX][currentIndexY].Unselected();
					
					Vector2 touchMoveVector = Input.touches[0].position - touchPosition;

					// Normalize Vector
					touchMoveVector = touchMoveVector / Screen.height;
					
					// After the division the drag must be longer than 0.01 of the screen height
					// (0.0001 squared), or the selection is dropped with no swap.
					if(touchMoveVector.sqrMagnitude > 0.0001f)
					{
						int swapX = currentIndexX;
						int swapY = currentIndexY;

						// The comparisons split the plane along the diagonals: x > y and x > -y is
						// right, x > y alone is down (the y index falls), -x > y is left,
						// otherwise up. A drag of (0.05, 0.02) goes right; (0.01, -0.05) goes
						// down.
						if(touchMoveVector.x > touchMoveVector.y)
						{
							if(touchMoveVector.x > -touchMoveVector.y)
							{
								swapX += 1;
							}
							else
							{
								swapY -= 1;
							}
						}
						else
						{
							if(-touchMoveVector.x > touchMoveVector.y)
							{
								swapX -= 1;
							}
							else
							{
								swapY += 1;
							}
						}

						if((0 <= swapX && swapX < MAP_SIZE_X) &&
						   (0 <= swapY && swapY < MAP_SIZE_Y))
						{
							// The data swap is tried first; CanEliminate tests the whole board, so
							// the swap is kept and icons moved only if some line exists
							// afterwards, otherwise the data is swapped back.
							SwapDatas(swapX, swapY, currentIndexX, currentIndexY);

							if(CanEliminate())
							{
								SwapIcos(swapX, swapY, currentIndexX, currentIndexY);
								// The UpdateEliminating pass later in this frame finds the line,
								// hides it and clears canSelect.
								isEliminating = true;
							}
							else
							{
								SwapDatas(swapX, swapY, currentIndexX, currentIndexY);
							}
						}
					}

					selected = false;
					
					currentIndexX = -1;
					currentIndexY = -1;
				}
			}
			else if(Input.touches[0].phase == TouchPhase.Began)
			{
				Vector2 position = Input.touches[0].position;
				
				touchPosition = position;

				int indexX = Screen2IndexX(position.x);
				int indexY = Screen2IndexY(position.y);

				// A press outside the grid selects nothing.
				if((0 <= indexX && indexX < MAP_SIZE_X) &&
				   (0 <= indexY && indexY < MAP_SIZE_Y))
				{
					currentIndexX = indexX;
					currentIndexY = indexY;

					icoMap[currentIndexX][currentIndexY].Selected();
					
					selected = true;
				}
			}
		}
	}

	/// <summary>
	/// Destroys every spawned icon and returns all cells and flags to an empty, idle state so
	/// InitMap can build a new board.
	/// </summary>
	public void ResetMap()
	{
		for(int i = 0 ; i < MAP_SIZE_X ; i ++)
		{
			for(int j = 0 ; j < MAP_SIZE_Y ; j ++)
			{
				dataMap[i][j] = -1;
				markMap[i][j] = false;

				if(icoMap[i][j] != null)
				{
					Destroy(icoMap[i][j].gameObject);
					icoMap[i][j] = null;
				}
			}
		}
		
		isEliminating = false;
		isEliminatingAll = false;

		eliminatingTime = 0;
		fallingTime = 0;
		generatingTime = 0;
		
		needCheckCanUserEliminate = false;
		canSelect = false;
		selected = false;
		
		currentIndexX = -1;
		currentIndexY = -1;
	}

	/// <summary>
	/// Only empty cells are filled, so call it after Awake or ResetMap. The board starts with no
	/// ready-made lines in the generating phase; input is enabled once that phase ends and no line
	/// is found.
	/// </summary>
	public void InitMap()
	{
		train.Reset();

		GenerateMap();
		ReplaceMap();
		GenerateIcoMap();

		isEliminating = true;
		isEliminatingAll = false;
		
		eliminatingTime = 0;
		fallingTime = 0;
		generatingTime = 0.3f;
		
		needCheckCanUserEliminate = true;
		canSelect = false;
		selected = false;
		
		currentIndexX = -1;
		currentIndexY = -1;
	}

	// 生成数据
	public bool GenerateMap()
	{
		bool generated = false;

		for(int i = 0 ; i < MAP_SIZE_X ; i ++)
		{
			for(int j = 0 ; j < MAP_SIZE_Y ; j ++)
			{
				if(dataMap[i][j] == -1)
				{
					dataMap[i][j] = RandomIcoType();

					generated = true;
				}
			}
		}

		return generated;
	}

	// 生成图标
	public bool GenerateIcoMap()
	{
		bool generated = false;
		
		for(int i = 0 ; i < MAP_SIZE_X ; i ++)
		{
			for(int j = 0 ; j < MAP_SIZE_Y ; j ++)
			{
				if(icoMap[i][j] == null)
				{
					// The data value indexes the icos prefab array, so GenerateMap must have
					// filled the cell first; -1 is out of range.
					icoMap[i][j] = Instantiate(icos[dataMap[i][j]]) as EliminateIco;

					icoMap[i][j].transform.parent = transform;
					icoMap[i][j].transform.localPosition = Index2Vector(i, j);

					icoMap[i][j].Reset();
					icoMap[i][j].Show();

					generated = true;
				}
			}
		}

		return generated;
	}
	
	// 交换Map数据
	public void SwapDatas(int x0, int y0, int x1, int y1)
	{
		int data = dataMap[x0][y0];
		dataMap[x0][y0] = dataMap[x1][y1];
		dataMap[x1][y1] = data;
	}
	
	// 交换图标
	public void SwapIcos(int x0, int y0, int x1, int y1)
	{
		EliminateIco ico = icoMap[x0][y0];
		icoMap[x0][y0] = icoMap[x1][y1];
		icoMap[x1][y1] = ico;

		// During a fall one side is an empty cell with no icon, so each side is moved only if
		// present.
		if(icoMap[x0][y0] != null)
		{
			icoMap[x0][y0].Move(Index2Vector(x0, y0));
		}
		
		if(icoMap[x1][y1] != null)
		{
			icoMap[x1][y1].Move(Index2Vector(x1, y1));
		}
	}

	// 替换MAP（不能有直接可以消去的图标
	public void ReplaceMap()
	{
		for(int i = 0 ; i < MAP_SIZE_X ; i ++)
		{
			for(int j = 0 ; j < MAP_SIZE_Y ; j ++)
			{
				// For each run of three starting at (i, j), the second cell is re-rolled until it
				// differs from the first, breaking that run.
				if(i < MAP_SIZE_X - 2)
				{
					if(dataMap[i][j] == dataMap[i + 1][j] &&
					   dataMap[i][j] == dataMap[i + 2][j])
					{
						while(dataMap[i][j] == dataMap[i + 1][j])
						{
							dataMap[i + 1][j] = RandomIcoType();
						}
					}
				}

				if(j < MAP_SIZE_Y - 2)
				{
					if(dataMap[i][j] == dataMap[i][j + 1] &&
					   dataMap[i][j] == dataMap[i][j + 2])
					{
						while(dataMap[i][j] == dataMap[i][j + 1])
						{
							dataMap[i][j + 1] = RandomIcoType();
						}
					}
				}
			}
		}

		// A replaced tile can make a new line with tiles already checked, so replace again until
		// no line is left.
		if(CanEliminate())
		{
			ReplaceMap();
		}
	}

	// 玩家可以消除
	public bool CanUserEliminate()
	{
		// Tries every swap with the right and upper neighbour and undoes each one, so dataMap is
		// unchanged on return; true on the first swap after which CanEliminate finds a line.
		for(int i = 0 ; i < MAP_SIZE_X ; i ++)
		{
			for(int j = 0 ; j < MAP_SIZE_Y ; j ++)
			{
				// 横向的
				if(i < MAP_SIZE_X - 1)
				{
					SwapDatas(i, j, i + 1, j);
					
					if(CanEliminate())
					{
						SwapDatas(i, j, i + 1, j);
						
						return true;
					}
					else
					{
						SwapDatas(i, j, i + 1, j);
					}
				}

				if(j < MAP_SIZE_Y - 1)
				{
					SwapDatas(i, j, i, j + 1);
					
					if(CanEliminate())
					{
						SwapDatas(i, j, i, j + 1);
						
						return true;
					}
					else
					{
						SwapDatas(i, j, i, j + 1);
					}
				}
			}
		}

		return false;
	}

	// 检查可以消除
	public bool CanEliminate()
	{
		for(int i = 0 ; i < MAP_SIZE_X ; i ++)
		{
			for(int j = 0 ; j < MAP_SIZE_Y ; j ++)
			{
				// 水平消除
				if(i < MAP_SIZE_X - 2 &&
				   dataMap[i][j] == dataMap[i + 1][j] &&
				   dataMap[i][j] == dataMap[i + 2][j])
				{
					return true;
				}

				// 垂直消除
				if(j < MAP_SIZE_Y - 2 &&
				   dataMap[i][j] == dataMap[i][j + 1] &&
				   dataMap[i][j] == dataMap[i][j + 2])
				{
					return true;
				}
			}
		}

		return false;
	}
	
	// 消除
	public int EliminateMap()
	{
		for(int i = 0 ; i < MAP_SIZE_X ; i ++)
		{
			for(int j = 0 ; j < MAP_SIZE_Y ; j ++)
			{
				markMap[i][j] = false;
			}
		}
		
		// Each triple marks its three cells, so a run of four is marked by two overlapping triples
		// and counts four cells; a cell in both a row and a column line counts once.
		for(int i = 0 ; i < MAP_SIZE_X ; i ++)
		{
			for(int j = 0 ; j < MAP_SIZE_Y ; j ++)
			{
				// 横向消除
				if(i < MAP_SIZE_X - 2 &&
				   dataMap[i][j] == dataMap[i + 1][j] &&
				   dataMap[i][j] == dataMap[i + 2][j])
				{
					markMap[i][j] = true;
					markMap[i + 1][j] = true;
					markMap[i + 2][j] = true;
				}
				
				// 纵向消除
				if(j < MAP_SIZE_Y - 2 &&
				   dataMap[i][j] == dataMap[i][j + 1] &&
				   dataMap[i][j] == dataMap[i][j + 2])
				{
					markMap[i][j] = true;
					markMap[i][j + 1] = true;
					markMap[i][j + 2] = true;
				}
			}
		}
		
		int eliminatedCount = 0;
		
		for(int i = 0 ; i < MAP_SIZE_X ; i ++)
		{
			for(int j = 0 ; j < MAP_SIZE_Y ; j ++)
			{
				if(markMap[i][j])
				{
					eliminatedCount += 1;
				}
			}
		}

		if(eliminatedCount > 2)
		{
			// Any line marks at least three cells, so the bonus is 1 for three and grows by 0.25
			// per extra cell: five marked cells give 1 + 2 * 0.25 = 1.5.
			float speedUp = 1 + (eliminatedCount - 3) * 0.25f;

			train.SpeedUp(speedUp);
		}
		
		return eliminatedCount;
	}

	public void PlayEliminateAnimation()
	{
		for(int i = 0 ; i < MAP_SIZE_X ; i ++)
		{
			for(int j = 0 ; j < MAP_SIZE_Y ; j ++)
			{
				if(markMap[i][j])
				{
					icoMap[i][j].Hide();

					// One shot per removed cell, so a line of three plays the sound three times in
					// the same frame.
					audio.PlayOneShot(eliminateSound);
				}
			}
		}
	}

	public void EliminateAllIcos()
	{
		for(int i = 0 ; i < MAP_SIZE_X ; i ++)
		{
			for(int j = 0 ; j < MAP_SIZE_Y ; j ++)
			{
				markMap[i][j] = true;
				
				// Every cell is marked so ClearEmptyIcos removes the whole board.
				icoMap[i][j].Hide();
			}
		}
	}

	public void ClearEmptyIcos()
	{
		for(int i = 0 ; i < MAP_SIZE_X ; i ++)
		{
			for(int j = 0 ; j < MAP_SIZE_Y ; j ++)
			{
				if(markMap[i][j])
				{
					dataMap[i][j] = -1;
					
					Destroy(icoMap[i][j].gameObject);
					
					icoMap[i][j] = null;
				}
				
				markMap[i][j] = false;
			}
		}


		// Rows are walked bottom up, so cells below are already settled; each filled cell sinks
		// while the cell under it is empty, moving data and icon together. A column A, empty,
		// empty, B from y 0 to 3 ends as A, B, empty, empty, leaving the gaps at the top for
		// GenerateMap.
		for(int j = 1 ; j < MAP_SIZE_Y ; j ++)
		{
			for(int i = 0 ; i < MAP_SIZE_X ; i ++)
			{
				if(dataMap[i][j] != -1)
				{
					// 检查下方
					for(int k = j ; k > 0 && dataMap[i][k - 1] == -1 ; k --)
					{
						SwapDatas(i, k, i, k - 1);
						SwapIcos(i, k, i, k - 1);
					}
				}
			}
		}

	}
	
	////////////////////////////////////////////////////////////////////////////////
	
	public static Vector3 Index2Vector(int i, int j)
	{
		Vector3 v = Vector3.zero;

		// Column centres spread evenly around x 0; rows sit below the origin, from -MAP_SIZE_Y *
		// ICO_SIZE for row 0 up to -ICO_SIZE for the top row.
		v.x = EliminateIco.ICO_SIZE * (0.5f + i - MAP_SIZE_X / 2f);
		v.y = EliminateIco.ICO_SIZE * (j - MAP_SIZE_Y);

		return v;
	}

	// 屏幕坐标的x转化为coor的indexX
	public static int Screen2IndexX(float x)
	{
		// Measures x from the screen centre in half-screen-heights, then shifts by half the grid
		// width so column 0 starts at 0; an icon centre at ICO_SIZE * (i - 2.5) maps to floor(i +
		// 0.5) = i when one local unit equals half the screen height.
		x -= Screen.width / 2;
		x /= Screen.height / 2;
		
		x += EliminateIco.ICO_SIZE * (MAP_SIZE_X / 2f);

		return Mathf.FloorToInt(x / EliminateIco.ICO_SIZE);
	}
	
	// 屏幕坐标的y转化为coor的indexY
	public static int Screen2IndexY(float y)
	{		
		y -= Screen.height / 2;
		y /= Screen.height / 2;
		
		// The 0.5 offset centres each row on its icon: y at ICO_SIZE * (j - 5) maps to floor(j +
		// 0.5) = j.
		y += EliminateIco.ICO_SIZE * (MAP_SIZE_Y + 0.5f);

		return Mathf.FloorToInt(y / EliminateIco.ICO_SIZE);
	}

	public static int RandomIcoType()
	{
		// The integer upper bound is exclusive, so types run from 0 to ICO_TYPE_COUNT - 1.
		return Random.Range(0, ICO_TYPE_COUNT);
	}
}
