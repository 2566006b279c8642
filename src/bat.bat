@echo off
rem RalviDor 更新暫存程式：首次啟動時由 MainForm.checkNew 複製為 updatetmp.exe
exit
