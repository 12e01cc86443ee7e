%%%
  VERSION:1
  LANGUAGE:ENGLISH
%%%

MODULE PMppa360
    ! Pick-and-place program of the second robot of a multi-robot system (system version 6.4 and later).
    ! The picking runtime writes the next pick and place targets and sets
    ! diPosAvail2; the robot picks with doVacuum2, places, blows off with doBlow2
    ! and reports each finished cycle with doCycleDone2.

    PERS tooldata tGripper:=[TRUE,[[0,0,100],[1,0,0,0]],[1,[0,0,50],[1,0,0,0],0,0,0]];
    PERS wobjdata wobjPick:=[FALSE,TRUE,"",[[0,0,0],[1,0,0,0]],[[0,0,0],[1,0,0,0]]];
    PERS wobjdata wobjPlace:=[FALSE,TRUE,"",[[0,0,0],[1,0,0,0]],[[0,0,0],[1,0,0,0]]];
    PERS robtarget pPick:=[[0,0,0],[0,1,0,0],[0,0,0,0],[9E9,9E9,9E9,9E9,9E9,9E9]];
    PERS robtarget pPlace:=[[0,0,0],[0,1,0,0],[0,0,0,0],[9E9,9E9,9E9,9E9,9E9,9E9]];
    PERS num nApproach:=100;
    PERS speeddata vPick:=[5000,500,5000,1000];

    PROC main()
        WHILE TRUE DO
            WaitDI diPosAvail2,1;
            PickPlace;
        ENDWHILE
    ENDPROC

    PROC PickPlace()
        MoveL Offs(pPick,0,0,nApproach),vPick,z50,tGripper\WObj:=wobjPick;
        MoveL pPick,vPick,fine,tGripper\WObj:=wobjPick;
        SetDO doVacuum2,1;
        MoveL Offs(pPick,0,0,nApproach),vPick,z50,tGripper\WObj:=wobjPick;
        MoveL Offs(pPlace,0,0,nApproach),vPick,z50,tGripper\WObj:=wobjPlace;
        MoveL pPlace,vPick,fine,tGripper\WObj:=wobjPlace;
        SetDO doVacuum2,0;
        PulseDO\PLength:=0.1,doBlow2;
        MoveL Offs(pPlace,0,0,nApproach),vPick,z50,tGripper\WObj:=wobjPlace;
        PulseDO\PLength:=0.1,doCycleDone2;
    ENDPROC
ENDMODULE
