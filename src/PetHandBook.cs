/*
 * Builds a pet handbook screen by asking the server for the player's pets and filling a scroll
 * list with every pet from the atlas data. Start registers the reply handler and sends the
 * request, and OnDestroy removes the same handler. When the reply arrives, ExcuteCreateAtlas first
 * gives each atlas pet a state: owned, greyed or untouched. CreateOneAtlasItem then lays those
 * entries out in rows of up to five. The shared array allPetAtlasArr and the running counter
 * itemIndex carry data from the first step to the second.
 */
using System.Collections.Generic;
using UnityEngine;


public class PetHandBook : MonoBehaviour
{
    public UIScrollList petAtlasList;
    int i;
    public Transform petDetailInfoWinAnchor;
    public GameObject petDetailInfoWinCache;
    private UIListItem[] petItems = new UIListItem[20];
    public GameObject itemPetInfos;
    private sPetInfomation[] allPetAtlasArr;
    //当前已加载的道具数量。
    int itemIndex = 0;
    List<sPetInfomation> allPetAtlas = new List<sPetInfomation>();
    void Start()
    {
        // The handler is registered before the request is sent, so the reply cannot arrive with
        // nothing listening for it.
        NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_PetInfomationRelt>(CMsg_CTG_PetInfomationReqCallBack);
        SendAtlasRequest();
    }

    private void OnDestroy()
    {
        NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_PetInfomationRelt>(CMsg_CTG_PetInfomationReqCallBack);
    }

    void Update()
    {
    }

    #region 网络交互方法

    /// <summary>
    /// 接收服务器发送来的图鉴信息
    /// </summary>
    /// <param name="peerID"></param>
    /// <param name="message"></param>
    private void CMsg_CTG_PetInfomationReqCallBack(string peerID, CMsg_GTC_PetInfomationRelt message)
    {
        // The area ID is OpenCopyNum divided by 100 and cast to byte, so 305 gives area 3. States
        // must be set here before the next line builds list rows from allPetAtlasArr.
        ExcuteCreateAtlas((byte)(PlayerDataCtrl.Instance.OpenCopyNum/100), message.m_sPetInfomations);//加载Grid中的每一个Item的数据；   
        CreateOneAtlasItem(allPetAtlasArr);

    }

    void SendAtlasRequest()
    {
        CMsg_CTG_PetInfomationReq req = new CMsg_CTG_PetInfomationReq();
        NetworkMaster.Instance.SendMsg(req);
    }

    /// <summary>
    /// 执行加载图鉴数据，置灰判断
    /// </summary>
    /// <param name="currAreaID"></param>
    /// <param name="ownedPetInfos"></param>
    private void ExcuteCreateAtlas(byte currAreaID, sPetInfomation[] ownedPetInfos)
    {
        Debuger.Deb.Log("当前区域ID为：" + currAreaID);

        // Every template in this dictionary becomes one handbook entry. The same dictionary is
        // used later to look up each entry's unlock area.
        Dictionary<uint, PetAtlasTemplate> petAtlasDic = DataManager.GetPetAtlasAllData();

        #region 获取所有神兽ID

        foreach (var list in petAtlasDic)
        {
            // Each entry starts in the NA state. Only the passes below can move it to Valid or
            // Empty.
            allPetAtlas.Add(new sPetInfomation()
            {

                m_unPetID = list.Value.PetID,
                m_uState = (byte)SPetState.ESPS_NA
            });

        }
        allPetAtlasArr = allPetAtlas.ToArray();

        #endregion 获取所有神兽ID

        #region 新的算法判断是否拥有
        List<sPetInfomation> ownedPetInfosList = new List<sPetInfomation>();
        foreach (var item in ownedPetInfos)
        {
            // Owned records with ID 0 are dropped, so they can never match an atlas entry.
            if(item.m_unPetID > 0)
            {
                ownedPetInfosList.Add(item);
            }
        }
        Debuger.Deb.Log("拥有的个数：" + ownedPetInfosList.Count);
        if (ownedPetInfos.Length > 0)
        {
            // An entry becomes Valid when any owned record has the same pet ID. Duplicate owned
            // IDs just set Valid again.
            for (int j = 0; j < allPetAtlasArr.Length; j++)
            {
                for (int n = 0; n < ownedPetInfosList.Count; n++)
                {

                    if (allPetAtlasArr[j].m_unPetID == ownedPetInfosList[n].m_unPetID)
                    {
                        allPetAtlasArr[j].m_uState = (byte)SPetState.ESPS_Valid;
                    }
                }
            }
        }
        #endregion


        #region（旧算法）通过区域属性进行对图鉴进行置灰
        for (int i = 0; i < allPetAtlasArr.Length; i++)
        {
            //如果宠物没有购买而且区域解锁小于当前所在区域，则进行置灰。
            if (petAtlasDic[allPetAtlasArr[i].m_unPetID].area <= currAreaID && allPetAtlasArr[i].m_uState == (byte)SPetState.ESPS_NA)
            {
                allPetAtlasArr[i].m_uState = (byte)SPetState.ESPS_Empty;
            }
        }
       
        #endregion

    }

    /// <summary>
    /// 执行生成图鉴Item
    /// </summary>
    /// <param name="pf"></param>
    public void CreateOneAtlasItem(sPetInfomation[] pf)
    {
        // The row template is switched on while rows are cloned from it and switched off again at
        // the end, so the template itself stays hidden.
        itemPetInfos.gameObject.SetActive(true);
        //装备数据传递过来以后首先进行判断，判断剩余装备的个数，剩余的个数小于该个数应该起到的控制循环加载Item个数的作用
        while (itemIndex < pf.Length)
        {
            //先加载固定个数
            if (itemIndex < pf.Length)
            {
                UIListItem item = petAtlasList.CreateItem(itemPetInfos) as UIListItem;
                PetInfoItemsMgr mgr = item.GetComponent<PetInfoItemsMgr>();
                // Each row gets a reference back to this handbook.
                mgr.petHandBox = this;
                //剩余装备个数大于等于5,此时将传递给每个Item的数组进行赋值
                if (pf.Length - itemIndex >= 5)
                {
                    //每一个Item中此时已经加载5个ITem框。
                    mgr.SetData(pf[itemIndex],
                                pf[itemIndex + 1],
                                pf[itemIndex + 2],
                                pf[itemIndex + 3],
                                pf[itemIndex + 4]);
                    itemIndex += 5;
                }
                //加载余数
                //剩余个数为4个的情况。
                else if (pf.Length - itemIndex == 4)
                {
                    //此时将传递给每个item数组赋值的for循环退出
                    mgr.SetData(pf[itemIndex],
                                pf[itemIndex + 1],
                                pf[itemIndex + 2],
                                pf[itemIndex + 3]
                                );
                    itemIndex += 4;
                }

                //剩余个数为3个的情况。
                else if (pf.Length - itemIndex == 3)
                {
                    //此时将传递给每个item数组赋值的for循环退出
                    mgr.SetData(pf[itemIndex],
                                pf[itemIndex + 1],
                                pf[itemIndex + 2]
                                );
                    itemIndex += 3;
                }
                //剩余个数为2个的情况。
                else if (pf.Length - itemIndex == 2)
                {
                    //此时将传递给每个item数组赋值的for循环退出
                    mgr.SetData(pf[itemIndex],
                                pf[itemIndex + 1]
                                );
                    itemIndex += 2;
                }
                //剩余个数为1的情况。
                else if (pf.Length - itemIndex == 1)
                {
                    //此时将传递给每个item数组赋值的for循环退出
                    mgr.SetData(pf[itemIndex]
                                );
                    itemIndex += 1;
                }
                //不剩余的情况（其实在这里没有存在剩余为零的情况，因为剩余个数为零的话，itemIndex小于数据数量的判断条件不能得到满足，
                //            循环就不会进入）。
                else
                {
                    continue;
                }
            }
        }
        itemPetInfos.gameObject.SetActive(false);
    }
    #endregion
}
