using UnityEngine;

public class PlayerCtrl : MonoBehaviour
{
    //이동속도
    float speed;
    //플레이어 이동좌표기준 컨트롤러
    public JoyStick joystick;
    //캐릭터 이미지 좌우반전을 위한 방향값
    public bool faceright;
    //Vector3변수 _moveVector 선언
    private Vector3 _moveVector;
    //Transform변수 _transform 선언
    private Transform _transform;
    //Animator변수 anim 선언
    private Animator anim;

    //활성화되있을때 비활성오브젝트의 컴포넌트 get할수있는 awake대신 start를사용함
    private void Start()
    {
        joystick = GameObject.Find("joy_back").GetComponent<JoyStick>();
        anim = GetComponentInChildren<Animator>();
        _transform = transform;
        _moveVector = Vector3.zero;
        faceright = true;

        switch(DataHub.charactorNum)
        {
            case 0:
                speed = 3f;
                break;
            case 1:
                speed = 2.1f;
                break;
        }
        startspeed = speed;
    }

    //매프레임마다 수행되는함수
    private void Update()
    {
        HandleInput();
    }

    //물리연산이 수행될때 호출 업데이트함수보다 좀더 정확하고 오차가적다
    private void FixedUpdate()
    {
        // 실제 이동처리 수행
        Move();
    }

    //포인팅한좌표 입력

    public GameObject walktrail;
    public bool dashup;
    public bool dashright;
    public bool dashleft;
    public bool dashdown;

    private float startspeed;
    public void HandleInput()
    {
        _moveVector = poolInput();
    }

    public Vector3 poolInput()
    {
        //조이스틱의 수평 좌표값 
        float x = joystick.GetHorizontalValue();
        //조이스틱의 수직 좌표값
        float y = joystick.GetVerticalValue();
        Vector3 _moveVector = new Vector3(x, y, 0).normalized;
        //조이스틱의 x좌표값이 0보다 작으면 플레이어 이미지 좌우반전처리
        if (x < 0)
        {
            faceright = false;
            transform.rotation = Quaternion.Euler(0, 180, 0);
        }
        else if (x > 0)
        {
            faceright = true;
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }

        //대쉬 방향탐지 좌측
        if (x < -0.7f)
        {
            dashfalse();
            dashleft = true;
        }
        //대쉬 방향탐지 우측
        else if (x > 0.7f)
        {
            dashfalse();
            dashright = true;
        }
        //대쉬 방향탐지 위
        else if (y > 0.7f)
        {
            dashfalse();
            dashup = true;
        }
        //대쉬 방향탐지 아래
        else if (y < -0.7f)
        {
            dashfalse();
            dashdown = true;
        }
        else if(x==0 && y==0)
        {
            dashfalse();
        }



        //조이스틱의 x,y좌표값중 하나라도 0이 아닐때 애니메이션 걷기 활성화
        bool isWalking = (x != 0 || y != 0);
        anim.SetBool("IsWalking", isWalking);

        if (isWalking)
        {
            walktrail.SetActive(true);
        }
        else
        {
            walktrail.SetActive(false);
        }
        return _moveVector;
    }
    private void dashfalse()
    {
        dashup = false;
        dashright = false;
        dashleft = false;
        dashdown = false;

    }

    //조이스틱 좌표값에따른 이동처리
    public void Move()
    {
        _transform.position += _moveVector * speed * Time.deltaTime;
    }

    public void Freeze(float amount)
    {
        if (startspeed - amount < speed)
        {
            speed = startspeed - amount;
        }
        if (speed < 0)
        {
            speed = 0.1f;
        }
        
    }
    public void unFreeze()
    {
        speed = startspeed;
    }
}
