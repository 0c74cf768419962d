/*
 * Builds a stream of prefab rows along the z axis, each at z = curPo * 40 and turned about z by
 * curOri * 60 degrees, one of six slots. Start loads every prefab with Resources.Load, picks a
 * random orientation and calls InitialToy, which rebuilds the non-target type cycle and lays 13
 * rows. AddToy decides what each row holds by counting down item, obstacle, group, target and
 * reversal counters, with ranges set by the static curLevel. Target types come from GetCurTyp,
 * weighted by progress on MainManager's targets. StartSwitch pauses AddToy until Switch moves
 * curPo ahead of allienT and calls InitialToy again.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ToyManager : MonoBehaviour
{
    /// <summary>
    /// Prefabs for toy types 1 to 32, loaded in Start from the Toys1 folder; AddT maps a type
    /// number to one of them.
    /// </summary>
    private UnityEngine.Object toy1;
    private UnityEngine.Object toy2;
    private UnityEngine.Object toy3;
    private UnityEngine.Object toy4;
    private UnityEngine.Object toy5;

    private UnityEngine.Object toy6;
    private UnityEngine.Object toy7;
    private UnityEngine.Object toy8;
    private UnityEngine.Object toy9;
    private UnityEngine.Object toy10;

    private UnityEngine.Object toy11;
    private UnityEngine.Object toy12;
    private UnityEngine.Object toy13;
    private UnityEngine.Object toy14;
    private UnityEngine.Object toy15;
    private UnityEngine.Object toy16;

    private UnityEngine.Object toy17;
    private UnityEngine.Object toy18;
    private UnityEngine.Object toy19;
    private UnityEngine.Object toy20;
    private UnityEngine.Object toy21;
    private UnityEngine.Object toy22;

    private UnityEngine.Object toy23;
    private UnityEngine.Object toy24;
    private UnityEngine.Object toy25;
    private UnityEngine.Object toy26;
    private UnityEngine.Object toy27;
    private UnityEngine.Object toy28;

    private UnityEngine.Object toy29;
    private UnityEngine.Object toy30;
    private UnityEngine.Object toy31;
    private UnityEngine.Object toy32;

    /// <summary>
    /// Second prefab set for the same 32 type numbers, loaded from Toys2. AddST spawns from it, and
    /// AddToy uses AddST only for target toys when curLevel is above 1.
    /// </summary>
    private UnityEngine.Object stoy1;
    private UnityEngine.Object stoy2;
    private UnityEngine.Object stoy3;
    private UnityEngine.Object stoy4;
    private UnityEngine.Object stoy5;

    private UnityEngine.Object stoy6;
    private UnityEngine.Object stoy7;
    private UnityEngine.Object stoy8;
    private UnityEngine.Object stoy9;
    private UnityEngine.Object stoy10;

    private UnityEngine.Object stoy11;
    private UnityEngine.Object stoy12;
    private UnityEngine.Object stoy13;
    private UnityEngine.Object stoy14;
    private UnityEngine.Object stoy15;
    private UnityEngine.Object stoy16;

    private UnityEngine.Object stoy17;
    private UnityEngine.Object stoy18;
    private UnityEngine.Object stoy19;
    private UnityEngine.Object stoy20;
    private UnityEngine.Object stoy21;
    private UnityEngine.Object stoy22;

    private UnityEngine.Object stoy23;
    private UnityEngine.Object stoy24;
    private UnityEngine.Object stoy25;
    private UnityEngine.Object stoy26;
    private UnityEngine.Object stoy27;
    private UnityEngine.Object stoy28;

    private UnityEngine.Object stoy29;
    private UnityEngine.Object stoy30;
    private UnityEngine.Object stoy31;
    private UnityEngine.Object stoy32;

    /// <summary>
    /// Obstacle prefabs spawned by AddZhangai; the two zhangai2 variants are chosen between at
    /// random in its case 5.
    /// </summary>
    private UnityEngine.Object zhangai1;
    private UnityEngine.Object zhangai2;
    private UnityEngine.Object zhangai2_youqi;
    private UnityEngine.Object zhangai2_chilun;
    private UnityEngine.Object zhangai3;
    private UnityEngine.Object zhangai4;

    /// <summary>
    /// Item prefabs. AddDaoju spawns four of them, AddZhangai spawns several others as obstacles,
    /// and daoju_reverse and daoju_unreverse mark the start and end of a reversal.
    /// </summary>
    private UnityEngine.Object daoju_chilun;
    private UnityEngine.Object daoju_6chilun;
    private UnityEngine.Object daoju_huojian;
    private UnityEngine.Object daoju_men;
    private UnityEngine.Object daoju_reverse;
    private UnityEngine.Object daoju_unreverse;
    private UnityEngine.Object daoju_singletiaoban;
    private UnityEngine.Object daoju_tiaoban;
    private UnityEngine.Object daoju_tiaobanmen;
    private UnityEngine.Object daoju_timer;
    private UnityEngine.Object daoju_youqi;
    private UnityEngine.Object daoju_zuanshi;

    //state
    public int curOri = 0;
    /// <summary>
    /// curOri above is the orientation slot 0..5, used as a rotation of curOri * 60 degrees about
    /// z. curToy is set at random in Start and changed by every AddPo to a different value in
    /// 0..31.
    /// </summary>
    public int curToy = 0;
    /// <summary>
    /// Index of the next row to fill; every spawn sits at z = curPo * 40. Start replaces this
    /// initial 4 with 6, and Switch recomputes it from allienT.
    /// </summary>
    public int curPo = 4;
    /// <summary>
    /// The six orientation slots 0..5 in order, filled in Awake; AddTGroup shuffles a copy of it to
    /// find the other slots around curOri.
    /// </summary>
    private int[] oriList = new int[6];
    private int skipCount = 0;
    
    /// <summary>
    /// Rows of single toys left before a row with a group of toys; only single-toy rows lower it.
    /// With the starting values of these counters, a fresh game at levels 0 to 3 places three plain
    /// toys, then an obstacle, then a group row, then an item row.
    /// </summary>
    private int multiToyCount = 3;
    /// <summary>
    /// Rows left before an item row. Every row that is not an item row lowers it, and after an item
    /// it restarts at 6..14, since Random.Range with ints excludes the upper bound.
    /// </summary>
    private int daojuCount = 5;
    /// <summary>
    /// Plain toy rows left before a target toy; only plain rows lower it.
    /// </summary>
    private int rightToyCount = 3;
    /// <summary>
    /// Toy rows left before an obstacle row; item and obstacle rows leave it unchanged.
    /// </summary>
    private int zhangaiCount = 3;
    /// <summary>
    /// Rows left in a reversal. It is counted down only while isReverse is set, and AddZhangai sets
    /// it to 8..14 when a reversal starts.
    /// </summary>
    private int reverseCount = 10;

    /// <summary>
    /// Per-target shares computed by the last GetCurTyp call, in the order of MainManager.tarList;
    /// curPro holds the roll in 1..100 that was checked against their running sum.
    /// </summary>
    public int[] proList;
    public int curPro;

    /// <summary>
    /// Transform whose z position Switch divides by the row spacing of 40 to find where new rows
    /// should begin.
    /// </summary>
    [SerializeField]
    private Transform allienT;

    /// <summary>
    /// Non-target type numbers in shuffled order, built by IniRanTyp. Plain toys and group fillers
    /// take ranTyp[cur_ranCount] and step on, wrapping to 0 after max_ranCount, the last index, so
    /// the same order repeats until InitialToy runs again.
    /// </summary>
    private int[] ranTyp;
    private int cur_ranCount;
    private int max_ranCount;

    //level manager
    public static int curLevel = 0;
    /// <summary>
    /// curLevel above is static, so every instance shares it; the level switches here handle only
    /// 0..3. isReverse is set when AddZhangai spawns the reverse item and cleared when AddToy
    /// spawns the unreverse item.
    /// </summary>
    private bool isReverse = false;
    /// <summary>
    /// While true, AddToy returns without spawning or advancing curPo; StartSwitch sets it and
    /// Switch clears it.
    /// </summary>
    private bool isSwitching = false;

	// Use this for initialization
	private void Start ()
    {
        // Each prefab is loaded by its Resources path; Resources.Load gives null for a path it
        // cannot find.
        toy1 = Resources.Load("Toys1/toy1");
        toy2 = Resources.Load("Toys1/toy2");
        toy3 = Resources.Load("Toys1/toy3");
        toy4 = Resources.Load("Toys1/toy4");
        toy5 = Resources.Load("Toys1/toy5");
        toy6 = Resources.Load("Toys1/toy6");
        toy7 = Resources.Load("Toys1/toy7");
        toy8 = Resources.Load("Toys1/toy8");
        toy9 = Resources.Load("Toys1/toy9");
        toy10 = Resources.Load("Toys1/toy10");
        toy11 = Resources.Load("Toys1/toy11");
        toy12 = Resources.Load("Toys1/toy12");
        toy13 = Resources.Load("Toys1/toy13");
        toy14 = Resources.Load("Toys1/toy14");
        toy15 = Resources.Load("Toys1/toy15");
        toy16 = Resources.Load("Toys1/toy16");
        toy17 = Resources.Load("Toys1/toy17");
        toy18 = Resources.Load("Toys1/toy18");
        toy19 = Resources.Load("Toys1/toy19");
        toy20 = Resources.Load("Toys1/toy20");
        toy21 = Resources.Load("Toys1/toy21");
        toy22 = Resources.Load("Toys1/toy22");
        toy23 = Resources.Load("Toys1/toy23");
        toy24 = Resources.Load("Toys1/toy24");
        toy25 = Resources.Load("Toys1/toy25");
        toy26 = Resources.Load("Toys1/toy26");
        toy27 = Resources.Load("Toys1/toy27");
        toy28 = Resources.Load("Toys1/toy28");
        toy29 = Resources.Load("Toys1/toy29");
        toy30 = Resources.Load("Toys1/toy30");
        toy31 = Resources.Load("Toys1/toy31");
        toy32 = Resources.Load("Toys1/toy32");

        stoy1 = Resources.Load("Toys2/toy1");
        stoy2 = Resources.Load("Toys2/toy2");
        stoy3 = Resources.Load("Toys2/toy3");
        stoy4 = Resources.Load("Toys2/toy4");
        stoy5 = Resources.Load("Toys2/toy5");
        stoy6 = Resources.Load("Toys2/toy6");
        stoy7 = Resources.Load("Toys2/toy7");
        stoy8 = Resources.Load("Toys2/toy8");
        stoy9 = Resources.Load("Toys2/toy9");
        stoy10 = Resources.Load("Toys2/toy10");
        stoy11 = Resources.Load("Toys2/toy11");
        stoy12 = Resources.Load("Toys2/toy12");
        stoy13 = Resources.Load("Toys2/toy13");
        stoy14 = Resources.Load("Toys2/toy14");
        stoy15 = Resources.Load("Toys2/toy15");
        stoy16 = Resources.Load("Toys2/toy16");
        stoy17 = Resources.Load("Toys2/toy17");
        stoy18 = Resources.Load("Toys2/toy18");
        stoy19 = Resources.Load("Toys2/toy19");
        stoy20 = Resources.Load("Toys2/toy20");
        stoy21 = Resources.Load("Toys2/toy21");
        stoy22 = Resources.Load("Toys2/toy22");
        stoy23 = Resources.Load("Toys2/toy23");
        stoy24 = Resources.Load("Toys2/toy24");
        stoy25 = Resources.Load("Toys2/toy25");
        stoy26 = Resources.Load("Toys2/toy26");
        stoy27 = Resources.Load("Toys2/toy27");
        stoy28 = Resources.Load("Toys2/toy28");
        stoy29 = Resources.Load("Toys2/toy29");
        stoy30 = Resources.Load("Toys2/toy30");
        stoy31 = Resources.Load("Toys2/toy31");
        stoy32 = Resources.Load("Toys2/toy32");

        zhangai1 = Resources.Load("Daoju/zhangai1");
        zhangai2 = Resources.Load("Daoju/zhangai2");
        zhangai3 = Resources.Load("Daoju/zhangai3");
        zhangai4 = Resources.Load("Daoju/zhangai4");
        zhangai2_youqi = Resources.Load("Daoju/zhangai2_youqi");
        zhangai2_chilun = Resources.Load("Daoju/zhangai2_chilun");

        daoju_chilun = Resources.Load("Daoju/zhangai_3chilun");
        daoju_6chilun = Resources.Load("Daoju/zhangai_6chilun");
        daoju_huojian = Resources.Load("Daoju/daoju_huojian");
        daoju_men = Resources.Load("Daoju/daoju_men");
        daoju_reverse = Resources.Load("Daoju/daoju_reverse");
        daoju_unreverse = Resources.Load("Daoju/daoju_unreverse");
        daoju_singletiaoban = Resources.Load("Daoju/daoju_singletiaoban");
        daoju_tiaoban = Resources.Load("Daoju/daoju_tiaoban");
        daoju_tiaobanmen = Resources.Load("Daoju/daoju_tiaoban_men");
        daoju_timer = Resources.Load("Daoju/daoju_timer");
        daoju_youqi = Resources.Load("Daoju/daoju_youqi");
        daoju_zuanshi = Resources.Load("Daoju/daoju_zhanshi1");

        // Rows begin at index 6 (z = 240), with a random orientation 0..5 and a random curToy
        // 0..31.
        curPo = 6;
        curOri = UnityEngine.Random.Range(0, 6);
        curToy = UnityEngine.Random.Range(0, 32);
        // Called only after every prefab field is loaded, because AddToy instantiates from them at
        // once.
        InitialToy();
    }

    private void InitialToy()
    {
        // The type cycle is rebuilt first because AddToy reads ranTyp on plain and group rows.
        IniRanTyp();
        // Each pass fills one row with AddToy, which ends with its own AddPo, and the extra AddPo
        // skips one more index. From curPo 6 the 13 rows land at 6, 8, ..., 30, except where an
        // obstacle triplet takes extra indexes. While isSwitching is set, AddToy does nothing but
        // this AddPo still advances.
        for (int i = 0; i < 13; i++)
        {
            AddToy();
            AddPo();
        }
    }

    private void Awake()
    {
        // Unity calls Awake before Start, so oriList is filled before InitialToy can shuffle it.
        oriList[0] = 0;
        oriList[1] = 1;
        oriList[2] = 2;
        oriList[3] = 3;
        oriList[4] = 4;
        oriList[5] = 5;
    }

    //每一次添加即有可能是道具也有可能是toy，控制frequency
    private void AddToy()
    {
        // The whole body, including the closing AddPo, is skipped while switching, so curPo stays
        // where it is until Switch resets it.
        if (!isSwitching)
        {
            // When the reversal countdown runs out, the unreverse item is placed to end the
            // reversal. That row gets no other item and leaves every other counter unchanged.
            if (isReverse && reverseCount == 0)
            {
                Quaternion eu = Quaternion.identity;
                eu.eulerAngles = new Vector3(0f, 0f, curOri * 60f);
                UnityEngine.Object.Instantiate(daoju_unreverse, new Vector3(0f, 0f, curPo * 40f), eu);
                isReverse = false;
            }
            else
            {
                if (isReverse)
                {
                    // Rows that do not end the reversal count it down. After reverseCount is set
                    // to 8, the next eight rows take it to 0 and the ninth row places the
                    // unreverse item.
                    reverseCount--;
                }
                // Checks run in a fixed priority: item, then obstacle, then a toy group, then a
                // target toy, then a plain toy. Only the taken branch and the counters it names
                // change, so an item row leaves the obstacle, group and target counters untouched.
                if (daojuCount == 0) //加道具
                {
                    AddDaoju();
                    // The gap before the next item is 6..14 rows at every level.
                    daojuCount = UnityEngine.Random.Range(6, 15);
                    Debug.Log("Add Daoju");
                }
                else if (zhangaiCount == 0) //加障碍
                {
                    // An obstacle row counts toward the next item but not toward groups or
                    // targets.
                    daojuCount--;
                    AddZhangai();
                    // The next obstacle gap shrinks with level: 4..6 rows at level 0, 3..5 at
                    // level 1, 2..4 at level 2 and 2..3 at level 3. Any other level leaves
                    // zhangaiCount at 0, so the next row that is not an item row is an obstacle
                    // again.
                    switch (curLevel)
                    {
                        case 0:
                            zhangaiCount = UnityEngine.Random.Range(4, 7);
                            break;
                        case 1:
                            zhangaiCount = UnityEngine.Random.Range(3, 6);
                            break;
                        case 2:
                            zhangaiCount = UnityEngine.Random.Range(2, 5);
                            break;
                        case 3:
                            zhangaiCount = UnityEngine.Random.Range(2, 4);
                            break;
                    }
                    Debug.Log("Add Zhangai");
                }
                else //加toy
                {
                    // A toy row counts down both the item gap and the obstacle gap.
                    daojuCount--;
                    zhangaiCount--;
                    // A group row puts the drawn target type plus non-target toys on several
                    // orientations of the same row; it does not lower rightToyCount.
                    if (multiToyCount == 0) //一次性添加几个toy
                    {
                        switch (curLevel)
                        {
                            case 0:
                                // Group sizes, counting the target toy: 3..5 at level 0, 4..5 at
                                // level 1, 4..6 at levels 2 and 3, so a group never needs more
                                // than the six orientation slots. The gap before the next group
                                // falls from 5..7 rows at level 0 to 1..3 at level 3. Any other
                                // level places no group and leaves multiToyCount at 0.
                                AddTGroup(GetCurTyp(), UnityEngine.Random.Range(3, 6));
                                multiToyCount = UnityEngine.Random.Range(5, 8);
                                break;
                            case 1:
                                AddTGroup(GetCurTyp(), UnityEngine.Random.Range(4, 6));
                                multiToyCount = UnityEngine.Random.Range(4, 7);
                                break;
                            case 2:
                                AddTGroup(GetCurTyp(), UnityEngine.Random.Range(4, 7));
                                multiToyCount = UnityEngine.Random.Range(3, 6);
                                break;
                            case 3:
                                AddTGroup(GetCurTyp(), UnityEngine.Random.Range(4, 7));
                                multiToyCount = UnityEngine.Random.Range(1, 4);
                                break;
                        }
                    }
                    else //正常添加toy
                    {
                        multiToyCount--;
                        // A target toy takes the type drawn by GetCurTyp at the row's own
                        // orientation; from level 2 up it comes from the Toys2 set instead of
                        // Toys1.
                        if (rightToyCount == 0) //添加目标toy
                        {
                            if (curLevel > 1)
                            {
                                AddST(GetCurTyp(), curPo, curOri);
                            }
                            else
                            {
                                AddT(GetCurTyp(), curPo, curOri);
                            }
                            
                            //被判成目标toy之后，之后添加toy的频率变小
                            switch (curLevel)
                            {
                                // More plain rows pass before the next target as the level rises:
                                // 5..8 at level 0, 7..9 at level 1, 7..10 at level 2 and 8..11 at
                                // level 3.
                                case 0:
                                    rightToyCount = UnityEngine.Random.Range(5, 9);
                                    break;
                                case 1:
                                    rightToyCount = UnityEngine.Random.Range(7, 10);
                                    break;
                                case 2:
                                    rightToyCount = UnityEngine.Random.Range(7, 11);
                                    break;
                                case 3:
                                    rightToyCount = UnityEngine.Random.Range(8, 12);
                                    break;
                            }
                        }
                        else //普通toy
                        {
                            rightToyCount--;
                            // A plain toy takes the next entry of the shuffled non-target cycle;
                            // the index wraps to 0 once it passes max_ranCount.
                            AddT(ranTyp[cur_ranCount], curPo, curOri);
                            cur_ranCount++;
                            if (cur_ranCount > max_ranCount)
                            {
                                cur_ranCount = 0;
                            }
                        }
                    }
                }
            }
            // Every branch, including the unreverse row, ends by moving to the next row index with
            // a new orientation.
            AddPo();
        }
    }

    private void AddPo()
    {
        // Moves to the next row index; the caller places its next spawn there.
        curPo++;
        // Random.Range(1, 6) with ints yields 1..5, so the new orientation always differs from the
        // old one: curOri 4 plus 3 gives 7 % 6 = 1. The modulo also brings back into 0..5 a curOri
        // that AddZhangai raised past 5.
        curOri = (curOri + UnityEngine.Random.Range(1, 6)) % 6;
        // The same rule over 0..31: a step of 1..31 means curToy never keeps its previous value.
        curToy = (curToy + UnityEngine.Random.Range(1, 32)) % 32;
    }

    //在一杆上加几个toy
    private void AddTGroup(int typ, int num)
    {
        // The drawn type takes the row's own orientation curOri; the other toys take different
        // slots.
        AddT(typ, curPo, curOri);
        if (num > 1)
        {
            // A shuffled copy of oriList gives the free slots in random order; oriList itself is
            // left unchanged.
            int[] ranOriList = RandomSort(oriList);
            int index = 0;
            for (int i = 0; i < num - 1; i++)
            {
                // curOri appears once in the shuffled list, so it is skipped at most once. With
                // num up to 6 the highest index read is 5, and num = 6 puts one toy on each of the
                // six slots.
                if (ranOriList[index] == curOri)
                {
                    index++;
                }
                
                // The extra toys come from the non-target cycle, so apart from the first toy a
                // group holds only non-target types.
                AddT(ranTyp[cur_ranCount], curPo, ranOriList[index]);
                cur_ranCount++;
                if (cur_ranCount > max_ranCount)
                {
                    cur_ranCount = 0;
                }
                index++;
            }
        }
    }

    /// <summary>
    /// Returns a new array holding the elements of array in random order, leaving the input
    /// unchanged. It draws random indexes and keeps only unused ones, repeating until every index
    /// 0..count-1 has been taken once; an empty array returns at once.
    /// </summary>
    public T[] RandomSort<T>(T[] array)
    {
        int count = array.Length;
        List<int> ranList = new List<int>();
        T[] newArray = new T[count];
        int index = 0;
        while (ranList.Count < count)
        {
            // Late draws often hit used indexes: for the six orientations, the last free index is
            // found with a chance of 1 in 6 per draw.
            int r = UnityEngine.Random.Range(0, count);
            if (!ranList.Contains(r))
            {
                ranList.Add(r);
                newArray[index] = array[r];
                index++;
            }
        }
        return newArray;
    }

    //按type加toy
    private void AddT(int typ, int po, int ori)
    {
        // Rotation is ori * 60 degrees about z, so ori 2 gives 120 degrees. The toy is placed at z
        // = curPo * 40, so curPo 6 gives 240.
        Quaternion eu = Quaternion.identity;
        eu.eulerAngles = new Vector3(0f, 0f, ori * 60f);
        // Type numbers 1..32 pick the matching prefab; any other value, such as the 0 GetCurTyp
        // can return, matches no case and spawns nothing.
        switch (typ)
        {
            case 1:
                UnityEngine.Object.Instantiate(toy1, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 2:
                UnityEngine.Object.Instantiate(toy2, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 3:
                UnityEngine.Object.Instantiate(toy3, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 4:
                UnityEngine.Object.Instantiate(toy4, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 5:
                UnityEngine.Object.Instantiate(toy5, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 6:
                UnityEngine.Object.Instantiate(toy6, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 7:
                UnityEngine.Object.Instantiate(toy7, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 8:
                UnityEngine.Object.Instantiate(toy8, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 9:
                UnityEngine.Object.Instantiate(toy9, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 10:
                UnityEngine.Object.Instantiate(toy10, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 11:
                UnityEngine.Object.Instantiate(toy11, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 12:
                UnityEngine.Object.Instantiate(toy12, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 13:
                UnityEngine.Object.Instantiate(toy13, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 14:
                UnityEngine.Object.Instantiate(toy14, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 15:
                UnityEngine.Object.Instantiate(toy15, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 16:
                UnityEngine.Object.Instantiate(toy16, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 17:
                UnityEngine.Object.Instantiate(toy17, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 18:
                UnityEngine.Object.Instantiate(toy18, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 19:
                UnityEngine.Object.Instantiate(toy19, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 20:
                UnityEngine.Object.Instantiate(toy20, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 21:
                UnityEngine.Object.Instantiate(toy21, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 22:
                UnityEngine.Object.Instantiate(toy22, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 23:
                UnityEngine.Object.Instantiate(toy23, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 24:
                UnityEngine.Object.Instantiate(toy24, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 25:
                UnityEngine.Object.Instantiate(toy25, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 26:
                UnityEngine.Object.Instantiate(toy26, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 27:
                UnityEngine.Object.Instantiate(toy27, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 28:
                UnityEngine.Object.Instantiate(toy28, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 29:
                UnityEngine.Object.Instantiate(toy29, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 30:
                UnityEngine.Object.Instantiate(toy30, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 31:
                UnityEngine.Object.Instantiate(toy31, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 32:
                UnityEngine.Object.Instantiate(toy32, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
        }
    }

    private void AddST(int typ, int po, int ori)
    {
        // Same placement and type mapping as AddT, with the Toys2 prefab set.
        Quaternion eu = Quaternion.identity;
        eu.eulerAngles = new Vector3(0f, 0f, ori * 60f);
        switch (typ)
        {
            case 1:
                UnityEngine.Object.Instantiate(stoy1, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 2:
                UnityEngine.Object.Instantiate(stoy2, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 3:
                UnityEngine.Object.Instantiate(stoy3, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 4:
                UnityEngine.Object.Instantiate(stoy4, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 5:
                UnityEngine.Object.Instantiate(stoy5, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 6:
                UnityEngine.Object.Instantiate(stoy6, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 7:
                UnityEngine.Object.Instantiate(stoy7, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 8:
                UnityEngine.Object.Instantiate(stoy8, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 9:
                UnityEngine.Object.Instantiate(stoy9, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 10:
                UnityEngine.Object.Instantiate(stoy10, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 11:
                UnityEngine.Object.Instantiate(stoy11, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 12:
                UnityEngine.Object.Instantiate(stoy12, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 13:
                UnityEngine.Object.Instantiate(stoy13, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 14:
                UnityEngine.Object.Instantiate(stoy14, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 15:
                UnityEngine.Object.Instantiate(stoy15, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 16:
                UnityEngine.Object.Instantiate(stoy16, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 17:
                UnityEngine.Object.Instantiate(stoy17, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 18:
                UnityEngine.Object.Instantiate(stoy18, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 19:
                UnityEngine.Object.Instantiate(stoy19, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 20:
                UnityEngine.Object.Instantiate(stoy20, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 21:
                UnityEngine.Object.Instantiate(stoy21, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 22:
                UnityEngine.Object.Instantiate(stoy22, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 23:
                UnityEngine.Object.Instantiate(stoy23, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 24:
                UnityEngine.Object.Instantiate(stoy24, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 25:
                UnityEngine.Object.Instantiate(stoy25, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 26:
                UnityEngine.Object.Instantiate(stoy26, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 27:
                UnityEngine.Object.Instantiate(stoy27, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 28:
                UnityEngine.Object.Instantiate(stoy28, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 29:
                UnityEngine.Object.Instantiate(stoy29, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 30:
                UnityEngine.Object.Instantiate(stoy30, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 31:
                UnityEngine.Object.Instantiate(stoy31, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 32:
                UnityEngine.Object.Instantiate(stoy32, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
        }
    }

    private void AddDaoju()
    {
        // The pool widens with level: level 0 picks item 0 or 1, level 1 items 0..2, levels 2 and
        // 3 items 0..3. Any other level keeps ranItem at 0.
        int ranItem = 0;
        switch (curLevel)
        {
            case 0:
                ranItem = UnityEngine.Random.Range(0, 2);
                break;
            case 1:
                ranItem = UnityEngine.Random.Range(0, 3);
                break;
            case 2:
                ranItem = UnityEngine.Random.Range(0, 4);
                break;
            case 3:
                ranItem = UnityEngine.Random.Range(0, 4);
                break;
        }
        
        // Items use the row's current orientation curOri.
        Quaternion eu = Quaternion.identity;
        eu.eulerAngles = new Vector3(0f, 0f, curOri * 60f);
        switch (ranItem)
        {
            case 0:
                UnityEngine.Object.Instantiate(daoju_zuanshi, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 1:
                UnityEngine.Object.Instantiate(daoju_tiaoban, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 2:
                UnityEngine.Object.Instantiate(daoju_timer, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 3:
                UnityEngine.Object.Instantiate(daoju_huojian, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
        }
    }

    //增加障碍
    private void AddZhangai()
    {
        // Level 0 draws from the single obstacles 0..3; levels 1 to 3 draw from 4 upward, 4..5 at
        // level 1, 4..7 at level 2 and 4..10 at level 3, so only level 3 can start a reversal. Any
        // other level keeps ranItem at 0.
        int ranItem = 0;
        switch (curLevel)
        {
            case 0:
                ranItem = UnityEngine.Random.Range(0, 4);
                break;
            case 1:
                ranItem = UnityEngine.Random.Range(4, 6);
                break;
            case 2:
                ranItem = UnityEngine.Random.Range(4, 8);
                break;
            case 3:
                ranItem = UnityEngine.Random.Range(4, 11);
                break;
        }

        Quaternion eu = Quaternion.identity;
        eu.eulerAngles = new Vector3(0f, 0f, curOri * 60f);
        switch (ranItem)
        {
            case 0:
                UnityEngine.Object.Instantiate(zhangai1, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 1:
                UnityEngine.Object.Instantiate(zhangai2, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 2:
                UnityEngine.Object.Instantiate(daoju_chilun, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 3:
                UnityEngine.Object.Instantiate(daoju_youqi, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            // Case 4 fills three consecutive row indexes and leaves curPo on the third, so the
            // closing AddPo in AddToy moves past all of them.
            case 4:
                // One variant places zhangai1 three times, each row after AddPo picks a new random
                // orientation; the other places zhangai2 three times, turning 60 degrees per row.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    UnityEngine.Object.Instantiate(zhangai1, new Vector3(0f, 0f, curPo * 40f), eu);
                    AddPo();
                    eu.eulerAngles = new Vector3(0f, 0f, curOri * 60f);
                    UnityEngine.Object.Instantiate(zhangai1, new Vector3(0f, 0f, curPo * 40f), eu);
                    AddPo();
                    eu.eulerAngles = new Vector3(0f, 0f, curOri * 60f);
                    UnityEngine.Object.Instantiate(zhangai1, new Vector3(0f, 0f, curPo * 40f), eu);
                }
                else
                {
                    UnityEngine.Object.Instantiate(zhangai2, new Vector3(0f, 0f, curPo * 40f), eu);
                    curPo++;
                    // curOri is not wrapped here and can reach 6 or 7; those angles equal slots 0
                    // and 1, and the next AddPo brings the value back into 0..5.
                    curOri++;
                    eu.eulerAngles = new Vector3(0f, 0f, curOri * 60f);
                    UnityEngine.Object.Instantiate(zhangai2, new Vector3(0f, 0f, curPo * 40f), eu);
                    curPo++;
                    curOri++;
                    eu.eulerAngles = new Vector3(0f, 0f, curOri * 60f);
                    UnityEngine.Object.Instantiate(zhangai2, new Vector3(0f, 0f, curPo * 40f), eu);
                }
                break;
            // Cases 5 and 6 each pick one of two prefabs with equal chance.
            case 5:
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    UnityEngine.Object.Instantiate(zhangai2_youqi, new Vector3(0f, 0f, curPo * 40f), eu);
                }
                else
                {
                    UnityEngine.Object.Instantiate(zhangai2_chilun, new Vector3(0f, 0f, curPo * 40f), eu);
                }
                break;
            case 6:
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    UnityEngine.Object.Instantiate(zhangai3, new Vector3(0f, 0f, curPo * 40f), eu);
                }
                else
                {
                    UnityEngine.Object.Instantiate(daoju_6chilun, new Vector3(0f, 0f, curPo * 40f), eu);
                }
                break;
            case 7:
                UnityEngine.Object.Instantiate(zhangai4, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 8:
                UnityEngine.Object.Instantiate(daoju_tiaobanmen, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 9:
                UnityEngine.Object.Instantiate(daoju_men, new Vector3(0f, 0f, curPo * 40f), eu);
                break;
            case 10://反转
                // A reversal starts only when none is running; otherwise the same roll places
                // daoju_tiaobanmen, the prefab of case 8.
                if (!isReverse)
                {
                    UnityEngine.Object.Instantiate(daoju_reverse, new Vector3(0f, 0f, curPo * 40f), eu);
                    isReverse = true;
                    // AddToy counts this down from its next call, so 8..14 rows follow before the
                    // unreverse item.
                    reverseCount = UnityEngine.Random.Range(8, 15);
                }
                else
                {
                    UnityEngine.Object.Instantiate(daoju_tiaobanmen, new Vector3(0f, 0f, curPo * 40f), eu);
                }
                break;
        }
    }

    //生成随机的颜色不在任务数组里的toy index
    private void IniRanTyp()
    {
        // Lists type numbers 1..32, the numbering AddT and AddST use.
        BetterList<int> tList = new BetterList<int>();
        for (int i = 0; i < 32; i++)
        {
            tList.Add(i + 1);
        }
        // Each target's type number is read from the x component of its MainManager.tarList entry.
        int taskCount = MainManager.tarList.Length;
        for (int i = 0; i < taskCount; i++)
        {
            // Removed by value, as each removal shifts the later entries down.
            tList.Remove((int)MainManager.tarList[i].x);
        }
        // After this, ranTyp holds only the types that are not targets, in random order.
        int[] tArray = new int[32 - taskCount];
        // The size 32 - taskCount counts on every target type being a distinct number in 1..32, so
        // that each Remove takes out exactly one entry. With 3 targets, 29 types remain.
        for (int i = 0; i < 32 - taskCount; i++)
        {
            tArray[i] = tList[i];
        }
        ranTyp = RandomSort(tArray);
        cur_ranCount = 0;
        // Index of the last entry, 28 in that example; AddToy and AddTGroup wrap cur_ranCount to 0
        // after it.
        max_ranCount = 32-taskCount - 1;
    }

    //按进度判断不同颜色概率
    private int GetCurTyp()
    {
        // Returns a target type number, or 0 if the roll falls past every share. With no targets
        // the loops do nothing and it returns 0.
        int curTyp = 0;
        int taskCount = MainManager.tarList.Length;
        // Reallocated on each call, so its length always matches the current target count.
        proList = new int[taskCount];
        int[] tList = new int[taskCount];
        // Shares split 104 rather than 100, and integer division rounds each one down; with 5
        // unmet targets each gets 20, the total is 100, and a roll of 100 matches none.
        int originPro = 104;
        int shortTaskCount = 0;
        for (int i = 0; i < taskCount; i++)
        {
            // A target counts as met when its entry in curTarList has a y above its goal's y minus
            // one. A met target gets a third of an equal share, 104 / (3 * taskCount).
            if (MainManager.curTarList[i].y > (MainManager.tarList[i].y - 1))
            {
                tList[i] = 0;
                proList[i] = originPro / (taskCount * 3);
                shortTaskCount++;
            }
            else
            {
                tList[i] = 1;
                // An unmet target starts from a full equal share, 104 / taskCount.
                proList[i] = originPro / taskCount;
            }
        }
        // Skipped when every target is met, which avoids dividing by zero; the shares then add up
        // to about a third of 104, and rolls past that total return 0.
        if (shortTaskCount < taskCount)
        {
            for (int i = 0; i < taskCount; i++)
            {
                // The two thirds taken from each met target are spread over the unmet ones. With 3
                // targets and 1 met, the met one gets 104 / 9 = 11 and each unmet one gets 104 / 3
                // = 34 plus 2 * 104 * 1 / (3 * 3 * 2) = 11, making 45; the total is 101.
                proList[i] += tList[i] * 2 * originPro * shortTaskCount / (taskCount * 3 * (taskCount - shortTaskCount));
            }
        }
        // The roll walks the running sum in list order and stops at the first share that passes
        // it. In that example, with the met target first, rolls 1..10 pick it (curPro < 11),
        // 11..55 pick the second and 56..100 the third.
        curPro = UnityEngine.Random.Range(1, 101);
        int p = 0;
        for (int i = 0; i < taskCount; i++)
        {
            p += proList[i];
            if (curPro < p)
            {
                curTyp = (int)MainManager.tarList[i].x;
                break;
            }
        }
        return curTyp;
    }

    private void StartSwitch()
    {
        // From now on AddToy does nothing until Switch runs.
        isSwitching = true;
    }

    private void Switch()
    {
        isSwitching = false;
        // Rows restart a speed-dependent number of indexes ahead of allienT: MainManager.speed /
        // 7, truncated, with 6 as the floor. Speed 70 gives 10; with allienT at z 400, curPo
        // becomes 400 / 40 + 10 = 20, so the first new row sits at z 800.
        int num = (int)(MainManager.speed / 7f);
        if (num < 6)
        {
            num = 6;
        }
        // The int cast truncates, so allienT at z 415 also gives 10 indexes.
        curPo = (int)(allienT.position.z / 40f) + num;
        // Rebuilds the type cycle from the current targets, then lays 13 more rows starting at the
        // new curPo.
        InitialToy();
    }
}
